/*
 * Exposes JSON endpoints that find, add, update and delete the refund data of a booking request.
 * Find sends a query through MediatR. Add, update and delete each call their own injected service.
 * Add and update pass the current user's id along with the posted model, but delete passes only
 * the id. Every action accepts POST with a JSON body and returns its result serialized as JSON.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.UseCases.Panel.Bookings.RequestRefunds.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using MediatR;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Access requires both an Admin or Supporter group and the RequestRefunds system permission;
    /// client users are not admitted.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.RequestRefunds)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class RequestRefundsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IDeleteRequestRefundsService _deleteRequestRefundsService;
        private readonly ICreateRequestRefundsService _createRequestRefundsService;
        private readonly IUpdateRequestRefundsService _updateRequestRefundsService;
        private readonly ICurrentUserContext _currentUserContext;

        public RequestRefundsController(IMediator mediator, IDeleteRequestRefundsService deleteRequestRefundsService, ICreateRequestRefundsService createRequestRefundsService, IUpdateRequestRefundsService updateRequestRefundsService, ICurrentUserContext currentUserContext)
        { _mediator = mediator; _deleteRequestRefundsService = deleteRequestRefundsService; _createRequestRefundsService = createRequestRefundsService; _updateRequestRefundsService = updateRequestRefundsService; _currentUserContext = currentUserContext; }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] Application.DTOs.Panel.Base.IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable. If a body omits it, the cast to int throws InvalidOperationException
            // instead of sending a query.
            var result = await _mediator.Send(new GetRequestRefundsQuery
            {
                RequestId = (int)viewModel.Id!
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] RequestRefundsDTOModel viewModel)
        {
            // The acting user's id is taken from the current context, not from the posted model.
            var result = await _updateRequestRefundsService.Handle(viewModel, _currentUserContext.GetUserId());
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] RequestRefundsDTOModel viewModel)
        {
            var result = await _createRequestRefundsService.Handle(viewModel, _currentUserContext.GetUserId());
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] Application.DTOs.Panel.Base.IntegerIdentifierDTOModel viewModel)
        {
            // The same nullable cast as in Find applies here, so a body without an Id throws
            // before the service runs.
            var result = await _deleteRequestRefundsService.Handle((int)viewModel.Id!);
            return Json(result);
        }
    }
}
