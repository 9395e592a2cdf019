/*
 * Fetches one client user by id and maps it to a UsersDTOModel for display or editing. The lookup
 * is limited to the client-user group and also names the UserGroup navigation, which the group
 * name below reads. A missing user raises a business error instead of returning an empty result,
 * and the password hash is cleared in the returned model.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Queries;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Queries
{
    public class GetClientUsersQueryHandler : IRequestHandler<GetClientUsersQuery, SysResult<UsersDTOModel>>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientUsersQueryHandler(IRepository<UsersModel> usersRepository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<UsersDTOModel>> Handle(GetClientUsersQuery request, CancellationToken cancellationToken)
        {
           
            // A matching id that belongs to another group is reported as not found.
            var data = await _usersRepository.SingleOrDefaultAsync(u => u.Id == request.UserId && u.UserGroupId == (int)UserGroup.ClientUser, c => c.UserGroup);

            if (data is null)
            {
                throw new BusinessLogicErrorException(SharedResources.ThisUserWasNotFoundInTheDatabase);
            }

            var viewModel = new UsersDTOModel()
            {
                Id = data.Id,
                UserName = data.Username,
                IsActive = data.IsActive.ToActiveStatus(),
                IsActiveName = data.IsActive ? SharedResources.Active : SharedResources.Deactive,
                UserGroupId = data.UserGroupId,
                UserFullName = data.Name,
                MobNo = data.MobNo,
                EMail = data.EMail,
                UserGroupName = data.LanguageId == 1 ? data.UserGroup.Name_FA : data.UserGroup.Name_EN,
                LanguageId = data.LanguageId,
                TimeZone = data.TimeZone,
                Address = data.Address,
                ClientId = data.ClientId,
                TelNo = data.TelNo,
                Website = data.Website,
                PasswordHash = null,
                CalendarTypeId = data.CalendarTypeId,
            };

            return new SysResult<UsersDTOModel>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = viewModel
            };
        }
    }
}
