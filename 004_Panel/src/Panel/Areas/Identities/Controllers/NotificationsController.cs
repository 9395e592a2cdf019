/*
 * Lets admins and supporters manage notifications. The group and permission attributes sit on the
 * class, so they apply to every action without being repeated. Index loads a client list into
 * ViewBag for the view. The other actions each send one MediatR request and return JSON, and Read
 * passes its result through _dataTableCreator for the grid. Add is the only action that attaches
 * the caller's id.
 */
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.Notifications.Commands;
using Application.UseCases.Panel.Identities.Notifications.Queries;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;
using Application.UseCases.Panel.Partners.Clients.Queries;

namespace Panel.Areas.Identities.Controllers;

[Area("Identities")]
[Microsoft.AspNetCore.Authorization.Authorize]
[ModelValidatorAsync]
[ExceptionHandlerAsync]
[UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
[SystemUserPermissions(Permission = SystemUserPermission.Notifications)]
public class NotificationsController : Controller
{
    private readonly IMediator _mediator;
    private readonly ICurrentUserContext _currentUserContext;
    /// <summary>
    /// Used only by Read, to combine the list with the grid request.
    /// </summary>
    private readonly IDataTableCreator _dataTableCreator;

    public NotificationsController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator)
    {
        _mediator = mediator;
        _currentUserContext = currentUserContext;
        _dataTableCreator = dataTableCreator;
    }

    [HttpGet]
    public async Task<IActionResult> Index()
    {
        // The user group is fixed to Admin here rather than taken from the caller, so a Supporter
        // gets the same client list; only Value is kept.
        ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery()
        { userGroup = UserGroup.Admin }
        )).Value;


        return View();
    }

    [HttpPost]
    public async Task<IActionResult> Add([FromBody] CreateNotificationsDTOModel viewModel)
    {
        // The caller's id is set from the context, and the posted model is forwarded as Request.
        var rtn = await _mediator.Send(new CreateNotificationsCommand()
        {
            CurrentUserId = _currentUserContext.GetUserId(),
            Request = viewModel
        });

        return Json(rtn);
    }

    [HttpPost]
    public async Task<JsonResult> Read([FromForm] DataTableRequest request)
    {
        // No filter properties are set, so the controller applies no filter to the list.
        var rtn = await _mediator.Send(new GetNotificationsListQuery()
        {
        });

        var rtnDetailed = await _dataTableCreator.GetGridData<NotificationsDTOModel>(rtn, request);

        return Json(rtnDetailed);
    }

    [HttpPost]
    public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
    {
        // Takes a list, so several notifications can be deleted in one call.
        var rtn = await _mediator.Send(new DeleteNotificationsCommand()
        {
            Request = viewModel
        });
        return Json(rtn);
    }

    [HttpPost]
    public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
    {
        // The whole identifier model is forwarded, not just its Id.
        var rtn = await _mediator.Send(new GetNotificationsQuery()
        {
            identifier = viewModel
        });

        return Json(rtn);
    }
}
