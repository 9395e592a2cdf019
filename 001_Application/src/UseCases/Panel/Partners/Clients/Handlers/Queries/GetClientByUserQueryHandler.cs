/*
 * Looks up the client linked to a user for a MediatR query. It loads the user by id together with
 * the client's currency and throws a business error when no user matches. Otherwise it builds a
 * new ClientsModel: a placeholder with Id 0 when the user has no client, or a copy of the client's
 * id, name, credit amount and currency fields.
 */
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;

using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Domain.Models.Identities;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Queries;

#region Query

public class GetClientByUserQueryHandler : IRequestHandler<GetClientByUserQuery, ClientsModel>
    {
        private readonly IRepository<UsersModel> _usersRepository;

        public GetClientByUserQueryHandler(IRepository<UsersModel> usersRepository)
        {
            _usersRepository = usersRepository;
        }

        public async Task<ClientsModel> Handle(GetClientByUserQuery request, CancellationToken cancellationToken)
        {
            ClientsModel clientModel = null;

            // Matches on request.UserId. The second lambda passes the Client.Currency path, which
            // the else branch reads through.
            var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.UserId,
                                                                   c => c.Client.Currency);
            if (user == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            // A user without a ClientId gets a ClientsModel with Id 0 instead of an error. Id 0
            // therefore marks "no client", and Name, CreditAmount and Currency are not set here.
            if (!user.ClientId.HasValue)
            {
                clientModel = new ClientsModel()
                {
                    Id = 0,
                };
            }
            else
            {
                // Fields are copied into a new object instead of returning user.Client itself. The
                // currency becomes a new instance with only Code, Symbol and ExchangeRate set.
                clientModel = new ClientsModel()
                {
                    Id = user.Client.Id,
                    Name = user.Client.Name ,
                    CreditAmount = user.Client.CreditAmount , 
                    Currency = new () 
                    {
                        Code = user.Client.Currency.Code , 
                        Symbol = user.Client.Currency.Symbol , 
                        ExchangeRate = user.Client.Currency.ExchangeRate 
                    }
                };
            }
             
            if (clientModel == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            return clientModel;
        }
    }
#endregion
