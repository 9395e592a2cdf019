/*
 * Builds the client drop-down for flight search. A ClientUser sees only the client that its user
 * row belongs to, and every other user group sees all clients. Each item holds the client id as
 * Value and the name as Text. It also gets an encrypted Data token built from the id and a time
 * two hours after now.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Domain.Models.Identities;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Queries
{

    public class GetClientsForFlightSearchQueryHandler : IRequestHandler<GetClientsForFlightSearchQuery, SysResult<List<ComboBoxItems>>>
    {
        #region Feilds

        private readonly Contracts.Persistence.Shared.IRepository<ClientsModel> _clientsRepository;
        private readonly Contracts.Persistence.Shared.IRepository<UsersModel> _usersRepository;

        #endregion

        #region Constructor

        public GetClientsForFlightSearchQueryHandler(Contracts.Persistence.Shared.IRepository<ClientsModel> clientsRepository,
            Contracts.Persistence.Shared.IRepository<UsersModel> usersRepository)
        {

            _clientsRepository = clientsRepository;
            _usersRepository = usersRepository;
        }

        #endregion

        #region Methods

        public async Task<SysResult<List<ComboBoxItems>>> Handle(
            GetClientsForFlightSearchQuery request, CancellationToken cancellationToken)
        {

            IQueryable<ClientsModel> clients = null;
            if (request.userGroup == Enums.Panel.UserGroup.ClientUser)
            {
                // The user is looked up by request.userId, so the caller must pass an id and a
                // group that belong together.
                var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.userId);
                if (user is null)
                    throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);

                // A ClientUser row with no ClientId makes .Value throw InvalidOperationException.
                var userClientId = user.ClientId!.Value;
                clients = _clientsRepository.Where(c => c.Id == userClientId);

            }
            else
            {
                clients = _clientsRepository.SelectAllAsQuerable();
            }

            var clientsComboBoxQuery = clients.Select(c => new ComboBoxItems
            {
                Value = c.Id.ToString(),
                Text = c.Name,
            });

            // The projection stays an unexecuted query until ExecuteQuery runs it.
            var clientsComboBoxList = await _clientsRepository
                .ExecuteQuery(clientsComboBoxQuery);

            foreach (var client in clientsComboBoxList)
            {
                // The token text is '<id>_<unix form of now plus two hours>'; client 15, for
                // example, gives '15_' followed by that time. The text is then encrypted with
                // EncriptWithDESAlgoritm(false). The clock is read again for each item.
                client.Data = $"{client.Value}_{DateTime.UtcNow.AddHours(2).ToUnixDateTime()}".EncriptWithDESAlgoritm(false);
            }
            return new SysResult<List<ComboBoxItems>>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = clientsComboBoxList
            };
        }

        #endregion
    }

}
