/*
 * Builds grouped combo box items of clients. Every user group except ClientUser queries all
 * clients. A ClientUser is loaded by id and only their own client is queried. The clients are then
 * grouped by IsActive with the active group first. Each item carries the client id as value, the
 * name as text and the currency id as data. The composed query runs once through the repository
 * and is wrapped in a successful SysResult.
 */
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Exceptions.Panel;

using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Queries;

#region Query

public class GetClientsForComboBoxQueryHandler : IRequestHandler<GetClientsForComboBoxQuery, SysResult<List<ComboBoxItemGroups>>>
{ 
    private readonly IRepository<ClientsModel> _clientsRepository;
    private readonly IRepository<Domain.Models.Identities.UsersModel> _usersRepository;
    
    public GetClientsForComboBoxQueryHandler(IRepository<ClientsModel> clientsRepository,
                                            IRepository<Domain.Models.Identities.UsersModel> usersRepository)
    {
        _clientsRepository = clientsRepository;
        _usersRepository = usersRepository;

    }
    
    public async Task<SysResult<List<ComboBoxItemGroups>>> Handle(GetClientsForComboBoxQuery request, CancellationToken cancellationToken)
    {
        // Both branches only compose this query; none of the client rows are read until
        // ExecuteQuery.
        IQueryable<ClientsModel> Query = null;
        
        if (request.userGroup != UserGroup.ClientUser)
        {
             Query = _clientsRepository.SelectAllAsQuerable();

        }
        else
        {
            var user = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.userId);
            if (user == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            // ClientId.Value throws InvalidOperationException when the user has no client. A
            // ClientUser without a ClientId therefore fails here rather than getting an empty
            // list.
            var userClientId = user.ClientId.Value;
            Query = _clientsRepository.Where(c => c.Id == userClientId);
        }
        
        // OrderByDescending on the bool key puts true before false. For example, two active
        // clients and one inactive give two groups: Active with two items, then Deactive with one.
        // No matching clients give no groups.
        var list = Query.GroupBy(c => c.IsActive)
                        .OrderByDescending(c => c.Key)
                        .Select(c => new ComboBoxItemGroups()
                        {
                            Title = c.Key ? SharedResources.Active : SharedResources.Deactive,
                            ComboBoxItems = c.Select(d => new ComboBoxItems
                            {
                                Value = d.Id.ToString(),
                                Text = d.Name,
                                Data = d.CurrencyId.ToString()
                            })
                        });

        // Runs the grouped query composed above and yields the group list placed in Value.
        var result = await _clientsRepository.ExecuteQuery(list);

        return new SysResult<List<ComboBoxItemGroups>>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
#endregion
