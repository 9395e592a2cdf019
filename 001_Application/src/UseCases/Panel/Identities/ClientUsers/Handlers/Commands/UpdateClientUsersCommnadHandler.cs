/*
 * Updates an existing client user's profile fields from the request view model and saves them. The
 * lookup matches the id only within the ClientUser group, so an id that belongs to another group
 * counts as not found and raises an exception. Editable fields are copied onto the loaded entity.
 * The modifier id comes from the current user context, not from the request. After the save, the
 * cached active status for that user is cleared.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Commands;
using Domain.Models.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Commands;

public class UpdateClientUsersCommnadHandler : IRequestHandler<UpdateClientUsersCommnad, SysResult>
{
    private readonly IRepository<UsersModel> _usersRepository;
    private readonly ICurrentUserContext _currentUserContext;
    private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;
    
    
    public UpdateClientUsersCommnadHandler(IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext, IUserPermissionsMemoryCache userPermissionsMemoryCache)
    {
        _usersRepository = usersRepository;
        _currentUserContext = currentUserContext;
        _userPermissionsMemoryCache = userPermissionsMemoryCache;
    }
    
    public async Task<SysResult> Handle(UpdateClientUsersCommnad request, CancellationToken cancellationToken)
    {
        // SingleOrDefaultAsync returns null when no row has this id inside the ClientUser group.
        var data = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id && c.UserGroupId == (int)UserGroup.ClientUser);
        if (data == null)
        {
            throw new Exception(SharedResources.DataWasNotFound);
        }

        data.Name = request.viewModel.UserFullName;
        data.IsActive = request.viewModel.IsActive.ToBoolean();
        data.EMail = request.viewModel.EMail;
        data.MobNo = request.viewModel.MobNo;
        // The modification time is stored in UTC.
        data.ModDateTime = DateTime.UtcNow;
        
        data.EMail = request.viewModel.EMail;
        data.MobNo = request.viewModel.MobNo;
        data.Name = request.viewModel.UserFullName;
        // The request has no current-user field, so the modifier id is read from the ambient user
        // context.
        data.ModUserId = _currentUserContext.GetUserId();
        data.IsActive = request.viewModel.IsActive.ToBoolean();
        data.LanguageId = request.viewModel.LanguageId;
        data.Address = request.viewModel.Address;
        data.TelNo = request.viewModel.TelNo;
        data.Website = request.viewModel.Website;
        data.TimeZone = request.viewModel.TimeZone;
        data.CalendarTypeId = request.viewModel.CalendarTypeId;
        _usersRepository.Update(data);
        await _usersRepository.SaveChangesAsync();

        // This runs only after SaveChangesAsync completes; if the save throws, the cached status
        // is left as it was.
        _userPermissionsMemoryCache.ClearUserActiveStatus(data.Id);
        
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded,
        };
    }
}
