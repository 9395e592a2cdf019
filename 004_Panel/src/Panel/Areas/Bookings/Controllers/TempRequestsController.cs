/*
 * Serves the temporary booking request editing screen by turning each action into a MediatR query
 * or command. Index renders the page with airport, airline and country lookup lists. The JSON POST
 * actions create, read, update in sections, price and delete requests, and every write except
 * Delete carries the current user's id. Saving price details takes three steps: load calculation
 * parameters for the request, recalculate the submitted details with them, then persist the
 * recalculated model.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Application.UseCases.Panel.VairableDefinitions.Countries.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Authorize requires a signed-in user, and the custom attributes further limit access to the
    /// Admin and Supporter groups with the Requests permission.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [UserGroupsPermission(UserGroups = [UserGroup.Admin, UserGroup.Supporter])]
    [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class TempRequestsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public TempRequestsController(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        [HttpGet]
        public async Task<IActionResult> Index(string Id)
        {
            // The id goes to the view exactly as received and is not decrypted, unlike in Read.
            ViewBag.Id = Id;
            // Only .Value of each lookup result is kept for the view's combo boxes.
            ViewBag.Airports = (await _mediator.Send(new GetAirportsForComboBoxQuery())).Value;
            ViewBag.Airlines = (await _mediator.Send(new GetAirlinesForComboBoxQuery())).Value;
            ViewBag.Countries = (await _mediator.Send(new GetCountriesForComboBoxQuery())).Value;
            return View();
        }

        [HttpPost]
        public async Task<JsonResult> Create([FromBody] AddTempRequestsDTOModel request)
        {
            SysResult<string> result;
            // The current user id comes from ICurrentUserContext and is attached to the command
            // rather than taken from the client payload.
            result = await _mediator.Send(new CreateManualTempRequestsCommand
            {
                Request = request,
                CurrentUserId = _currentUserContext.GetUserId(),
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Read([FromBody] StringIdentifierDTOModel viewModel)
        {
            SysResult<TempRequestsDTOModel> result;
            result = await _mediator.Send(new GetTempRequestsQuery
            {
                Id = Convert.ToInt32(viewModel.Id.DecriptWithDESAlgoritm(false))
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> UpdateGeneralInformation([FromBody] TempRequestGeneralInformationDTOModel request)
        {
            SysResult result;
            result = await _mediator.Send(new UpdateTempRequestGeneralInformationCommand
            {
                Request = request,
                CurrentUserId = _currentUserContext.GetUserId(),
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> UpdateItineraryInfo([FromBody] List<TempRequestItineraryInfoDTOModel> request)
        {
            SysResult result;
            result = await _mediator.Send(new UpdateTempRequestItineraryInfoCommand
            {
                Request = request,
                CurrentUserId = _currentUserContext.GetUserId(),
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> UpdatePassengersInformation([FromBody] List<TempRequestPassengersInformationDTOModel> request)
        {
            SysResult result;
            result = await _mediator.Send(new UpdateTempRequestPassengersInformationCommand
            {
                Request = request,
                CurrentUserId = _currentUserContext.GetUserId(),
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> UpdatePriceDetails([FromBody] TempRequestPriceDetailsDTOModel request)
        {
            // The calculation parameters are looked up by TempRequestId, so the request must
            // already exist for its price details to be recalculated.
            var calculateParams = await _mediator.Send(new GetTempRequestPriceDetailCalculateParamsQuery()
            {
                TempRequestId = request.TempRequestId,
            });
            // The request is replaced with the calculated model, so any totals the client posted
            // are overwritten before saving.
            request = (await _mediator.Send(new GetTempRequestCalculatedPriceDetailsQuery()
            {
                Request = request,
                CalculateParams = calculateParams
            })).Value;
            var result = await _mediator.Send(new UpdateTempRequestPriceDetailsCommand
            {
                Request = request,
                CurrentUserId = _currentUserContext.GetUserId(),
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> CalcualtePriceDetailsSummary([FromBody] TempRequestPriceDetailsDTOModel request)
        {
            var calculateParams = await _mediator.Send(new GetTempRequestPriceDetailCalculateParamsQuery()
            {
                TempRequestId = request.TempRequestId,
            });
            var result = await _mediator.Send(new GetTempRequestCalculatedPriceDetailsQuery()
            {
                Request = request,
                CalculateParams = calculateParams
            });
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            SysResult result;
            result = await _mediator.Send(new DeleteTempRequestsCommand
            {
                Request = viewModel
            });
            return Json(result);
        }
    }
}
