/*
 * Updates an existing user who is not a client user, as sent in UpdateUsersCommnad. The row is
 * loaded by id and checked against the caller's group, then overwritten field by field and saved.
 * After the save, the user's cached active status is cleared. A failed load throws a plain
 * Exception, and the Supporter-versus-Admin check throws BusinessLogicErrorException; in both
 * cases nothing is written.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.Users.Commands;
using Domain.Models.Identities;
using MediatR;
using Application.Enums.Panel;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Commands
{
    public class UpdateUsersCommnadHandler : IRequestHandler<UpdateUsersCommnad, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;

        public UpdateUsersCommnadHandler(IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext, IUserPermissionsMemoryCache userPermissionsMemoryCache)
        {
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
            _userPermissionsMemoryCache = userPermissionsMemoryCache;
        }

        public async Task<SysResult> Handle(UpdateUsersCommnad request, CancellationToken cancellationToken)
        {
            // Filtering out ClientUser here makes client users look missing, so they fall into the
            // not-found branch below.
            var data = await _usersRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id && c.UserGroupId != (int)UserGroup.ClientUser);

            if (data == null) { throw new Exception(SharedResources.DataWasNotFound); }

            // Unlike the create handler, this checks the stored group of the target row, so a
            // Supporter cannot edit an existing Admin; UserGroupId itself is never changed by this
            // handler.
            if (_currentUserContext.GetUserGroup() == UserGroup.Supporter && data.UserGroupId == (int)UserGroup.Admin)
            {
                throw new BusinessLogicErrorException(SharedResources.NotAllowedToPerformThisOperation);
            }

            // Username, PasswordHash, ClientId and RegDateTime are left as stored; ModDateTime and
            // ModUserId record this edit.
            data.Name = request.viewModel.UserFullName;
            data.IsActive = request.viewModel.IsActive.ToBoolean();
            data.EMail = request.viewModel.EMail;
            data.MobNo = request.viewModel.MobNo;
            data.ModDateTime = DateTime.UtcNow;
            data.EMail = request.viewModel.EMail;
            data.MobNo = request.viewModel.MobNo;
            data.Name = request.viewModel.UserFullName;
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
            // This runs only after SaveChangesAsync returns, so the cache entry for this id is
            // dropped once the new values, IsActive among them, are saved; if the save throws, the
            // cache is left untouched.
            _userPermissionsMemoryCache.ClearUserActiveStatus(data.Id);
            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}
