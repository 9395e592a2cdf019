/*
 * Serves a booking request's extra services as two JSON POST endpoints, both reading their input
 * from the request body. Find sends a MediatR query keyed by the request id. Update skips the
 * mediator and calls a dedicated update service. It passes that service the posted model along
 * with the signed-in user's id.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Needs Admin or Supporter membership plus the RequestExtraServices
    /// permission; model validation and exception handling wrap both actions.
    /// </summary>
    [Area(nameof(ApplicationArea.Bookings))]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.RequestExtraServices)]
    [ModelValidatorAsync, ExceptionHandlerAsync]
    public class RequestExtraServicesController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IUpdateRequestExtraServicesService _updateRequestExtraServicesService;

        public RequestExtraServicesController(ICurrentUserContext currentUserContext,
             IMediator mediator,
            IUpdateRequestExtraServicesService updateRequestExtraServicesService)
        {
            _currentUserContext = currentUserContext;
            _mediator = mediator;
            _updateRequestExtraServicesService = updateRequestExtraServicesService;
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Find unwraps the posted identifier with .Value, so the body must carry an Id. The
            // handler's result object is serialized to JSON as it is.
            return Json(await _mediator.Send(new GetRequestExtraServicesQuery()
            {
                RequestId = viewModel.Id.Value
            }));
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] RequestExtraServicesDTOModel viewModel)
        {
            // The acting user's id comes from the current user context rather than from the posted
            // model. The update service receives both values and its result is returned as JSON.
            return Json(await _updateRequestExtraServicesService.Handle(viewModel, _currentUserContext.GetUserId()));
        }
    }
}
