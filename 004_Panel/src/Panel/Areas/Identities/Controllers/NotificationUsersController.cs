/*
 * Serves notification-user endpoints to two audiences. Index, Read, Find and UnReadCount carry the
 * client-user group and ClientUserPermission attributes, while Add and Delete carry the admin and
 * supporter pair. Each action sends one MediatR request and returns its result as JSON, and Read
 * passes the list through _dataTableCreator for the grid. The client-user queries get no user or
 * client id from this controller. Only Add attaches the caller's id from _currentUserContext.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.NotificationUsers.Commands;
using Application.UseCases.Panel.Identities.NotificationUsers.Queries;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers;

[Area("Identities")]
[Microsoft.AspNetCore.Authorization.Authorize]
[ModelValidatorAsync]
[ExceptionHandlerAsync]
public class NotificationUsersController: Controller
{
    /// <summary>
    /// Dispatches each request to its handler by type.
    /// </summary>
    private readonly IMediator _mediator;
    private readonly ICurrentUserContext _currentUserContext;
    /// <summary>
    /// Used only by Read to shape the list for the grid.
    /// </summary>
    private readonly IDataTableCreator _dataTableCreator;

    public NotificationUsersController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator)
    {
        _mediator = mediator;
        _currentUserContext = currentUserContext;
        _dataTableCreator = dataTableCreator;
    }

    [UserGroupsPermission(UserGroups = [UserGroup.ClientUser])]
    [ClientUserPermissions(Permission = ClientUserPermission.Notifications)]
    [HttpGet]
    public async Task<IActionResult> Index()
    {
        // Sets no model or ViewBag data before rendering.
        return View();
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.Notifications)]
    [HttpPost]
    public async Task<IActionResult> Add([FromBody] AddNotificationUsersDTOModel viewModel)
    {
        // The caller's id comes from the context, and the posted model travels as Request.
        var rtn = await _mediator.Send(new CreateNotificationUsersCommand()
        {
            CurrentUserId = _currentUserContext.GetUserId(),
            Request = viewModel
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.ClientUser])]
    [ClientUserPermissions(Permission = ClientUserPermission.Notifications)]
    [HttpPost]
    public async Task<JsonResult> Read([FromForm] DataTableRequest request)
    {
        // The query is sent with no properties set, so the controller applies no filter; the grid
        // creator then combines the result with the posted request.
        var rtn = await _mediator.Send(new GetNotificationUsersListQuery()
        {
        });

        // The grid output, not the raw list, is what gets serialized.
        var rtnDetailed = await _dataTableCreator.GetGridData<NotificationUsersDTOModel>(rtn, request);

        return Json(rtnDetailed);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.Notifications)]
    [HttpPost]
    public async Task<JsonResult> Delete([FromBody] IntegerIdentifierDTOModel viewModel)
    {
        // Takes a single identifier, unlike the list-based Delete actions in the other two
        // controllers.
        var rtn = await _mediator.Send(new DeleteNotificationUsersCommand()
        {
            Request = viewModel
        });
        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.ClientUser])]
    [ClientUserPermissions(Permission = ClientUserPermission.Notifications)]
    [HttpPost]
    public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
    {
        // The whole identifier model is passed as identifier, not just its Id.
        var rtn = await _mediator.Send(new GetNotificationUsersQuery()
        {
            identifier = viewModel
        });

        return Json(rtn);
    }

    [UserGroupsPermission(UserGroups = [UserGroup.ClientUser])]
    [ClientUserPermissions(Permission = ClientUserPermission.Notifications)]
    [HttpPost]
    public async Task<JsonResult> UnReadCount()
    {
        // Sent with no parameters; whatever count the handler returns is serialized as it is.
        var rtn = await _mediator.Send(new GetUnReadNotificationUsersCountQuery()
        {
            
        });

        return Json(rtn);
    }
}
