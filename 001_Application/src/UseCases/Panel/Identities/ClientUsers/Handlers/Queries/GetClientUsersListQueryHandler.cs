/*
 * Lists the client users of a set of clients as UsersDTOModel rows. A filter on client id and the
 * client-user group is built first and can be narrowed to active users. It is then ordered by id
 * and projected, and the composed query is run through ExecuteQuery and returned as the result
 * value. Group and language names are picked according to the current user's language.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUsers.Queries;
using Application.UseCases.Panel.Identities.Users.Queries;
using Domain.Models.ConstDefinitions;
using Domain.Models.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Handlers.Queries
{
    internal class GetClientUsersListQueryHandler : IRequestHandler<GetClientUsersListQuery, SysResult>
    {
        private readonly IRepository<UsersModel> _usersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientUsersListQueryHandler(IRepository<UsersModel> repository, ICurrentUserContext currentUserContext)
        {
            _usersRepository = repository;
            _currentUserContext = currentUserContext;

        }

        public async Task<SysResult> Handle(GetClientUsersListQuery request, CancellationToken cancellationToken)
        {
            // An empty ClientIds list matches no user, which gives an empty list.
            var query = _usersRepository.Where(c => request.ClientIds.Contains(c.ClientId.Value) && c.UserGroupId == (int)UserGroup.ClientUser);

          
            // Any read mode other than Actived leaves inactive users in the list.
            if(request.ClientUsersReadMode == ClientUsersReadMode.Actived)
                query = query.Where(c => c.IsActive);

            var data = query.OrderBy(a => a.Id).Select(c => new UsersDTOModel()
            {
                Id = c.Id,
                UserName = c.Username,
                UserGroupId = c.UserGroupId,
                UserGroupName = (int)_currentUserContext.GetLanguage() == 1 ? c.UserGroup.Name_FA : c.UserGroup.Name_EN,
                UserFullName = c.Name,
                IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                Language = (int)_currentUserContext.GetLanguage() == 1 ? c.Language.Name_FA : c.Language.Name_EN,
                ClientName = c.Client.Name,
                ClientId = c.Client.Id,
                CalendarTypeName = ((Application.Enums.Shared.CalendarType)(int)(c.CalendarTypeId)).GetLocalizedName(),

            });
            var result = await _usersRepository.ExecuteQuery(data);

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = result,
            };

        }
    }
}
