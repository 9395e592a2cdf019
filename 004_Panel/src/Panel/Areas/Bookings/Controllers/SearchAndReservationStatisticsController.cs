/*
 * Serves the page for search-and-reservation statistics and the JSON endpoint its grid posts to.
 * Index puts today's local date and client and provider combo lists, fetched through MediatR, into
 * ViewBag. Read turns the grid's JSON filters into a filter object, fills in missing lists and
 * times, gets rows from the statistics service and passes them with the request to the data-table
 * creator.
 */
#nullable disable
using Application.DTOs.Panel.Bookings;
using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;
using Newtonsoft.Json;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.Extentions.Shared;
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.Contracts.Application.Utilities.Panel;
using Application.Objects.Panel;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Grid screen for search-to-reservation statistics, gated by the user-group and
    /// SearchAndReservationStatistics permission filters below.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.SearchAndReservationStatistics)]
    public class SearchAndReservationStatisticsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ISearchAndReservationStatisticsService _searchAndReservationStatisticsReportsService;
        private readonly ICurrentUserContext _currentUserContext;
		private readonly IDataTableCreator _dataTableCreator;

		public SearchAndReservationStatisticsController(IMediator mediator, ICurrentUserContext currentUserContext,
            IDataTableCreator dataTableCreator, ISearchAndReservationStatisticsService searchAndReservationStatisticsReportsService)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
            _searchAndReservationStatisticsReportsService = searchAndReservationStatisticsReportsService;
        }
        public async Task<IActionResult> Index()
        {
            // The UTC time is formatted with the current user's calendar type and time zone, using
            // "/" as separator, so the view shows the user's local date rather than the server's.
            ViewBag.CurrentDate = DateTime.UtcNow.ToLocalDateFormatString(_currentUserContext.GetCalendarType(),
                _currentUserContext.GetTimeZone(), "/");
            // The client list is narrowed by the caller's user group and id, while the provider
            // query below takes no user data; only each result's Value reaches the view.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery
            { userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() })).Value;
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            return View();

        }
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // Overwrites whatever page length the grid sent before GetGridData sees the request,
            // so the client's page size has no effect here.
            request.Length = 2000000000;
            // Filters carries the filter object as a JSON string, and the null checks below assume
            // it deserialized to an object.
            var filters = JsonConvert.DeserializeObject<SearchAndReservationStatisticsRequetFiltersDTOModel>(request.Filters);
            filters.ClientIds = filters.ClientIds ?? new List<int>();
            filters.ProviderIds = filters.ProviderIds ?? new List<int>();
            filters.Origins = filters.Origins ?? new List<string>();
            filters.Destinations = filters.Destinations ?? new List<string>();
            // A blank bound becomes 00:00 here and 23:59 for ToTime, so leaving both empty covers
            // 00:00–23:59; other text passes through CharacterAnalysis first.
            filters.FromTime = string.IsNullOrWhiteSpace(filters.FromTime) ? "00:00" : filters.FromTime.CharacterAnalysis();
            filters.ToTime = string.IsNullOrWhiteSpace(filters.ToTime) ? "23:59" : filters.ToTime.CharacterAnalysis();
            var daysStatisticsReport = await _searchAndReservationStatisticsReportsService.Read(filters);
            var result = await _dataTableCreator.GetGridData<SearchAndReservationStatisticsDTOModel>(daysStatisticsReport, request);
            return Json(result);
        }
    }
}
