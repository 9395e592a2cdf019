/*
 * Loads one user, found either by username or by id depending on FindBy, together with the related
 * UserGroup and Language, and maps it to a detailed UsersDTOModel. A missing user, or a Supporter
 * asking by id for an Admin, raises BusinessLogicErrorException. Otherwise the mapped model is
 * returned in a typed success result.
 */
using Application.UseCases.Panel.Identities.Users.Queries;
using Application.DTOs.Panel.Identities;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using MediatR;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Queries
{
    public class GetUsersQueryHandler : IRequestHandler<GetUsersQuery, SysResult<UsersDTOModel>>
    {
        private readonly IRepository<Domain.Models.Identities.UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetUsersQueryHandler(IRepository<Domain.Models.Identities.UsersModel> usersRepository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = usersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<UsersDTOModel>> Handle(GetUsersQuery request, CancellationToken cancellationToken)
        {
            // The username lookup trims and lowercases both sides, so " User1 " and "user1" find
            // the same row; any FindBy value other than Username falls to the id branch. The two
            // includes load UserGroup and Language, which the mapping below reads.
            var user = request.FindBy == GetUserRequestFindBy.Username ?
                await _usersRepository.SingleOrDefaultAsync(
                    u => u.Username.Trim().ToLower() == request.UserName.Trim().ToLower(),
                    p => p.UserGroup,
                    p => p.Language) :

                await _usersRepository.SingleOrDefaultAsync(
                    u => u.Id == request.UserId,
                    p => p.UserGroup,
                    p => p.Language);

            if (user == null)
                throw new BusinessLogicErrorException(Resources.Panel.SharedResources.ThisUserWasNotFoundInTheDatabase);

            // The admin restriction is applied only to lookups by id; username lookups reach the
            // mapping without this check.
            if (request.FindBy == GetUserRequestFindBy.Id && _currentUserContext.GetUserGroup() == UserGroup.Supporter && user.UserGroupId == (int)UserGroup.Admin)
                throw new BusinessLogicErrorException(Resources.Panel.SharedResources.NotAllowedToPerformThisOperation);

            var userModel = new UsersDTOModel()
            {
                Id = user.Id,
                UserName = user.Username,
                IsActive = user.IsActive.ToActiveStatus(),
                IsActiveName = user.IsActive ? Resources.Panel.SharedResources.Active : Resources.Panel.SharedResources.Deactive,
                UserGroupId = user.UserGroupId,
                UserFullName = user.Name,
                MobNo = user.MobNo,
                EMail = user.EMail,
                UserGroupName = user.LanguageId == 1 ? user.UserGroup.Name_FA : user.UserGroup.Name_EN,
                LanguageId = user.LanguageId,
                TimeZone = user.TimeZone,
                Address = user.Address,
                ClientId = user.ClientId,
                TelNo = user.TelNo,
                Website = user.Website,
                CalendarTypeId = user.CalendarTypeId,
                PasswordHash = user.PasswordHash,
                LanguageCulture = user.Language.Culture
            };

            return new SysResult<UsersDTOModel>
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully,
                Value = userModel,
            };
        }
    }
}
