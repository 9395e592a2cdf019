/*
 * Controller for the request financials page in the Bookings area. Index fills the view's client
 * list and today's date. Read turns the data table's filters into a GetRequestFinancialsListQuery,
 * sends it through MediatR, and has IDataTableCreator shape the result into grid JSON. Access
 * requires sign-in plus either the system-user or the client-user RequestFinancials permission,
 * and model validation and exception handling run as filters.
 */
using System.Threading.Tasks;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Panel.Bookings.RequestFinancials.Queries;
using Application.UseCases.Panel.Partners.Clients.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Bookings.Controllers
{
    [Area("Bookings")]
    [Authorize]
    [SystemUserPermissions(Permission = SystemUserPermission.RequestFinancials)]
    [ClientUserPermissions(Permission = ClientUserPermission.RequestFinancials)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class RequestFinancials:Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IOptions<AppConfig> _appConfig;
        private readonly IDataTableCreator _dataTableCreator;

        public RequestFinancials( IMediator mediator,
            ICurrentUserContext currentUserContext,
            IOptions<AppConfig> appConfig,
            IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _appConfig = appConfig;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // The current user's group and id are passed along, with CityId fixed at 21. Only the
            // Value of the returned SysResult reaches the view.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery() { userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() ,CityId = 21})).Value;
            // Starts from UtcNow and converts it with the user's calendar type and time zone, so
            // the server clock's zone does not affect the shown date.
            ViewBag.CurrentDate = DateTime.UtcNow.ToLocalDateFormatString(_currentUserContext.GetCalendarType(),_currentUserContext.GetTimeZone(),"/");
            return View();
        }
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            var Filters = request.Filters.ToFilterExpression();
            // A filter that is absent as null becomes 0, because Convert.ToInt32 maps null to 0. A
            // non-numeric string throws FormatException.
            int ClientId = Convert.ToInt32(Filters.ClientId);
            int RequestFinancialStatusType= Convert.ToInt32(Filters.RequestFinancialStatusType);
            string FromDate = Convert.ToString(Filters.FromDate);
            string ToDate = Convert.ToString(Filters.ToDate);





            var result = await _mediator.Send(new GetRequestFinancialsListQuery()
            {
                clientId= ClientId,
                strToDate=ToDate.CharacterAnalysis(),
                strFromDate=FromDate.CharacterAnalysis(),
                requestFinancialStatusType= RequestFinancialStatusType,
                Reference =Convert.ToString(Filters["Reference"]),
            });
            // Gets both the query result and the original request, so paging and the rows are
            // built together into RequestFinantialsDTOModel grid data.
            SysResult Data = await _dataTableCreator.GetGridData<RequestFinantialsDTOModel>(result,request);
            return Json(Data);
        }
    }
}
