/*
 * Serves the booking request passengers page: Index fills the page's dropdown lists and current
 * date, and Read answers the data table's requests with filtered rows as JSON. Read parses the
 * table's JSON filter string into a filter model and fills in null lists and blank dates. It then
 * sends a list query with the current user's id and group through MediatR. The query result and
 * the original table request go together to the data table creator, which builds the grid payload.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Bookings;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Application.UseCases.Panel.VairableDefinitions.Countries.Queries;
using Application.UseCases.Panel.Bookings.RequestPassengers.Queries;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using MediatR;
using Panel.Infrastracture.ActionFilters;
using DateTimeExtension = Application.Extentions.Shared.DateTimeExtension;
using stringExtension = Application.Extentions.Shared.stringExtension;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Both a system-user and a client-user permission for RequestPassengers are declared here,
    /// together with authentication, model validation and exception handling filters.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [SystemUserPermissions(Permission = Application.Enums.Panel.SystemUserPermission.RequestPassengers)]
    [ClientUserPermissions(Permission = Application.Enums.Panel.ClientUserPermission.RequestPassengers)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class RequestPassengersController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;

        public RequestPassengersController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator)
        { _mediator = mediator; _currentUserContext = currentUserContext; _dataTableCreator = dataTableCreator; }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // Only the client list is scoped by the current user's group and id; the other
            // dropdowns are requested without user context. Each query result is unwrapped through
            // Value before it reaches the view.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery { userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() })).Value;
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            ViewBag.Airlines = (await _mediator.Send(new GetAirlinesForComboBoxQuery())).Value;
            ViewBag.Airports = (await _mediator.Send(new GetAirportsForComboBoxQuery())).Value;
            ViewBag.Countries = (await _mediator.Send(new GetCountriesForComboBoxQuery())).Value;
            // Today's date is taken from UTC and formatted in the user's own calendar type and
            // time zone, with slash separators, so the view shows the date the way that user reads
            // it.
            ViewBag.CurrentDate = DateTimeExtension.ToLocalDateFormatString(DateTime.UtcNow, _currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/");

            return View();
        }

        /// <summary>
        /// There is no verb attribute, so any HTTP method reaches this action; the table request is
        /// bound from form fields.
        /// </summary>
        public async Task<JsonResult> Read([FromForm] Application.Objects.Panel.DataTableRequest request)
        {
            // The filters arrive as one JSON string inside the form post, not as separately bound
            // fields.
            var filters = Newtonsoft.Json.JsonConvert.DeserializeObject<RequestPassengersFilterDTOModel>(request.Filters);
            // Missing lists become empty lists, so the query always receives non-null collections
            // for statuses, clients and providers.
            filters.RequestStatusTypeIds = filters.RequestStatusTypeIds ?? new List<int>();
            filters.ClientIds = filters.ClientIds ?? new List<int>();
            filters.ProviderIds = filters.ProviderIds ?? new List<int>();
            // A blank or whitespace-only date becomes string.Empty, so "  " turns into ""; any
            // other value goes through CharacterAnalysis before it reaches the query.
            filters.FlightDateFrom = string.IsNullOrWhiteSpace(filters.FlightDateFrom) ? string.Empty : stringExtension.CharacterAnalysis(filters.FlightDateFrom);
            filters.FlightDateTo = string.IsNullOrWhiteSpace(filters.FlightDateTo) ? string.Empty : stringExtension.CharacterAnalysis(filters.FlightDateTo);
            filters.RequestDateFrom = string.IsNullOrWhiteSpace(filters.RequestDateFrom) ? string.Empty : stringExtension.CharacterAnalysis(filters.RequestDateFrom);
            filters.RequestDateTo = string.IsNullOrWhiteSpace(filters.RequestDateTo) ? string.Empty : stringExtension.CharacterAnalysis(filters.RequestDateTo);

            var result = await _mediator.Send(new GetRequestPassengersListQuery
            {
                userId = _currentUserContext.GetUserId(),
                userGroup = _currentUserContext.GetUserGroup(),
                filters = filters,
            });

            // The grid is built from the query result together with the original table request,
            // with rows typed as RequestPassengersDTOModel.
            var gridData = await _dataTableCreator.GetGridData<RequestPassengersDTOModel>(result, request);
            return Json(gridData);
        }
    }
}
