/*
 * Renders the chat page and supplies its chat list as JSON. Index looks up the signed-in user's
 * profile through MediatR by id and hands the full name to the view. Read picks one of two list
 * queries by the caller's user group. Client users and every other group therefore reach different
 * query handlers but get the same SysResult list shape back. Neither query carries a user id from
 * this controller.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.ClientUserChats.Queries;
using Application.UseCases.Panel.Identities.Users.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    [Area("Identities")]
    [Authorize]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUserChats)]
    [ClientUserPermissions(Permission = ClientUserPermission.ClientUserChats)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientUserChatsController : Controller
    {
        #region [ Fields ]

        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        #endregion [ Fields ]

        #region [ Constructor ]

        public ClientUserChatsController(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        #endregion [ Constructor ]

        #region [ Actions ] 

        public async Task<IActionResult> Index()
        {
            // FindBy set to Id makes the query match on UserId, which here is the signed-in user's
            // id. Only the Value part of the result is kept.
            var UserProfile = (await _mediator.Send(new GetUsersQuery()
            {
                FindBy = Application.UseCases.Panel.Identities.Users.Queries.GetUserRequestFindBy.Id,
                UserId = _currentUserContext.GetUserId()
            })).Value;
            // The view reads the name from ViewBag.UserFullName, because View() is returned with
            // no model.
            ViewBag.UserFullName = UserProfile.UserFullName;
            return View();
        }
        public async Task<JsonResult> Read()
        {
            // Declared before the branch so that both queries assign the same result type, which
            // is serialized below.
            SysResult<List<ClientUserChatsDTOModel>> result;
            // Only the ClientUser group takes the first query. Admin, Supporter or any other group
            // falls through to the admin query.
            if (_currentUserContext.GetUserGroup() == UserGroup.ClientUser)
            {
                result = await _mediator.Send(new GetClientUserChatsListQuery());
            }
            else
            {
                result = await _mediator.Send(new GetClientUserChatsListForAdminQuery());
            }
            return Json(result);
        }

        #endregion [ Actions ]
    }
}
