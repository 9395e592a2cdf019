/*
 * Returns the users of the requested client whose user group is ClientUser, as value/text pairs.
 * Whenever the query completes, the result is marked successful, an empty list included.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Queries;

/// <summary>
/// The client users of one client as combo-box items.
/// </summary>
public class GetClientUsersForComboBoxQueryHandler : IRequestHandler<GetClientUsersForComboBoxQuery, SysResult<List<ComboBoxItems>>>
{
    private readonly IRepository<UsersModel> _usersRepository;

    public GetClientUsersForComboBoxQueryHandler(IRepository<UsersModel> usersRepository)
    {
        _usersRepository = usersRepository;
    }

    public async Task<SysResult<List<ComboBoxItems>>> Handle(GetClientUsersForComboBoxQuery request, CancellationToken cancellationToken)
    {
        // The filter and the projection are composed on the repository and run by ExecuteQuery.
        // Value holds the id as text, so 42 becomes "42", and Text holds the user's name.
        var result = await _usersRepository.ExecuteQuery(_usersRepository
            .Where(c => c.ClientId == request.ClientId && c.UserGroupId == (int)UserGroup.ClientUser)
            .Select(c => new ComboBoxItems { Value = c.Id.ToString(), Text = c.Name }));

        return new SysResult<List<ComboBoxItems>> { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = result };
    }
}
