/*
 * Builds the list of panel users, leaving out the client user group and, when the caller is a
 * Supporter, also the Admin group. Rows are ordered by id and projected to UsersDTOModel with
 * localized group, status, language and calendar names. The query is returned unexecuted inside a
 * success result.
 */
using MediatR;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Users.Queries;
using Domain.Models.Identities;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Queries
{
    internal class GetUsersListQueryHandler : IRequestHandler<GetUsersListQuery, SysResult>
    {

        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetUsersListQueryHandler(IRepository<UsersModel> repository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = repository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Handle(GetUsersListQuery request, CancellationToken cancellationToken)
        {

            var query = _usersRepository.Where(c => c.UserGroupId != (int)UserGroup.ClientUser);

            // Supporters are not shown admins; callers in other groups see every non-client user.
            if (_currentUserContext.GetUserGroup() == UserGroup.Supporter)
                query = query.Where(c => c.UserGroupId != (int)UserGroup.Admin);


            // Nothing runs here: Value holds a deferred query, so the database is read only when
            // whoever receives the result enumerates it.
            var usersQuery = query
                .OrderBy(a => a.Id)
                .Select(c => new UsersDTOModel()
                {
                    Id = c.Id,
                    UserName = c.Username,
                    UserGroupId = c.UserGroupId,
                    UserGroupName = (int)_currentUserContext.GetLanguage() == 1 ? c.UserGroup.Name_FA : c.UserGroup.Name_EN,
                    UserFullName = c.Name,
                    IsActiveName = c.IsActive ? Resources.Panel.SharedResources.Active : Resources.Panel.SharedResources.Deactive,
                    Language = ((Language)c.LanguageId).GetLocalizedName(),
                    CalendarTypeName = ((CalendarType)c.CalendarTypeId).GetLocalizedName()
                });


            return new SysResult
            {
                IsSuccess = true,
                Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully,
                Value = usersQuery,
            };
        }
    }
}
