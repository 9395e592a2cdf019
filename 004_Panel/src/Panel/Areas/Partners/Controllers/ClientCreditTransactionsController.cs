/*
 * Backs the partners' client credit transactions page. Index fills the ViewBag with a client list
 * and default dates for the filters. Read answers the page's grid requests: it pulls the client
 * and date filters out of the posted grid request, sends a transactions query for the current user
 * through MediatR, and has the data table creator turn the result into the grid response.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.ClientCreditTransactions.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Both actions need a signed-in user who holds the ClientCreditTransactions permission.
    /// </summary>
    [Area("Partners")]
    [Authorize]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientCreditTransactions)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientCreditTransactionsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;
        public ClientCreditTransactionsController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }
        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // CityId is null, so the list is not narrowed by city; it is requested for the
            // caller's user id and group.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery { CityId = null, userId = _currentUserContext.GetUserId(), userGroup= _currentUserContext.GetUserGroup() })).Value;
            ViewBag.ToDate = DateTimeExtension.ToLocalDateFormatString(DateTime.UtcNow, _currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/");
            // AddDays(0) keeps the same day, so both dates default to today in the user's calendar
            // and time zone, with '/' separators.
            ViewBag.FromDate = DateTimeExtension.ToLocalDateFormatString(DateTime.UtcNow.AddDays(0), _currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/");
            return View();
        }
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            var filtersExpression = request.Filters.ToFilterExpression();
            // Filter values arrive as objects; each is turned into a string first, and ClientId is
            // then parsed to an int.
            int clientId = Convert.ToInt32(Convert.ToString(filtersExpression["ClientId"]));
            string? FromDate = Convert.ToString(filtersExpression["FromDate"]);
            string? ToDate = Convert.ToString(filtersExpression["ToDate"]);

            SysResult result = await _mediator.Send(new GetClientCreditTransactionsListQuery { clientId = clientId,userId = _currentUserContext.GetUserId(),FromDate = FromDate,ToDate=ToDate });
            // The original request goes in with the result so that the response matches the grid
            // that asked for it.
            var response = await _dataTableCreator.GetGridData<ClientCreditTransactionsDTOModel>(result, request);
            return Json(response);
        }
    }
}
