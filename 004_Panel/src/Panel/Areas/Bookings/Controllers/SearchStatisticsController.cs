/*
 * Serves the page for search statistics and the JSON endpoint its grid posts to. Index puts
 * today's local date and client and provider combo lists into ViewBag. Read normalizes the posted
 * JSON filters, loads rows from the search statistics service and shapes them for the grid through
 * the data-table creator.
 */
#nullable disable
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    /// <summary>
    /// Grid screen for search statistics, gated by the user-group and SearchStatistics permission
    /// filters below.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.SearchStatistics)]
    public class SearchStatisticsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ISearchStatisticsService _searchStatisticsReportsService;
        private readonly ICurrentUserContext _currentUserContext;
		private readonly IDataTableCreator _dataTableCreator;

		public SearchStatisticsController(IMediator mediator, ICurrentUserContext currentUserContext,
            IDataTableCreator dataTableCreator, ISearchStatisticsService searchStatisticsReportsService)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
            _searchStatisticsReportsService = searchStatisticsReportsService;
        }
        public async Task<IActionResult> Index()
        {
            // The UTC time is formatted with the user's calendar type and time zone, with "/" as
            // separator, so the date follows the user's locale.
            ViewBag.CurrentDate = DateTime.UtcNow.ToLocalDateFormatString(_currentUserContext.GetCalendarType(),
                _currentUserContext.GetTimeZone(), "/");
            // Clients are scoped by the caller's user group and id; providers are fetched
            // unscoped.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery
            { userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() })).Value;
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            return View();

        }
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // Replaces the grid's page length before GetGridData runs, so the client's page size
            // is not used.
            request.Length = 2000000000;
            // Filters must hold a JSON object, since the lines below read its properties without a
            // null check on the result.
            var filters = JsonConvert.DeserializeObject<SearchStatisticsRequetFiltersDTOModel>(request.Filters);
            filters.ClientIds = filters.ClientIds ?? new List<int>();
            filters.ProviderIds = filters.ProviderIds ?? new List<int>();
            // Blank times fall back to a full day, 00:00 to 23:59; non-blank values pass through
            // CharacterAnalysis.
            filters.FromTime = string.IsNullOrWhiteSpace(filters.FromTime) ? "00:00" : filters.FromTime.CharacterAnalysis();
            filters.ToTime = string.IsNullOrWhiteSpace(filters.ToTime) ? "23:59" : filters.ToTime.CharacterAnalysis();
			// Unlike the search-and-reservation report, only client, provider and time fields are
			// normalized before the service call.
			var daysStatisticsReport = await _searchStatisticsReportsService.Read(filters);
            var result = await _dataTableCreator.GetGridData<SearchStatisticsDTOModel>(daysStatisticsReport, request);
            return Json(result);
        }
    }
}
