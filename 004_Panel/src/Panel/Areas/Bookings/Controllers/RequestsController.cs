/*
 * Serves the booking-requests pages of the Bookings area and their JSON and file endpoints. Reads
 * go through MediatR queries, and writes go through dedicated services. The current user's id and
 * group from ICurrentUserContext scope the client list and the grid query, and are passed to every
 * write service. The grid read and the Excel export normalise the same filter model in the same
 * way before using it. Add-or-update works on a temp request id, while edit and systematic add
 * first convert an existing request into a temp request.
 */
namespace Panel.Areas.Bookings.Controllers
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
    using Newtonsoft.Json;
    using MediatR;
    using Application.Enums.Panel;
    using Application.Extentions.Shared;
    using Application.DTOs.Panel.Bookings;
    using Application.DTOs.Panel.Base;
    using Application.Objects.Panel;
    using Application.Contracts.Application.Identities.Panel;
    using Application.Contracts.Application.Utilities.Panel;
    using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
    using Application.UseCases.Panel.Bookings.Requests.Queries;
    using Application.UseCases.Panel.Bookings.Requests.Commands;
    using Application.UseCases.Panel.Bookings.TempRequests.Queries;
    using Application.UseCases.Panel.VairableDefinitions.Countries.Queries;
    using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
    using Application.UseCases.Panel.VairableDefinitions.Airlines.Queries;
    using Application.UseCases.Panel.Partners.Clients.Queries;
    using Application.UseCases.Panel.Partners.Providers.Queries;
    using Panel.Infrastracture.ActionFilters;

    /// <summary>
    /// These class-level attributes apply to every action below: each action requires an
    /// authenticated user and also runs through the model-validation and exception-handler filters.
    /// </summary>
    [Area("Bookings")]
    [Authorize]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class RequestsController : Controller
    {
        #region [- Private Property -]
        private readonly IMediator _mediator;
        private readonly IRequestsExportExcelService _requestsExportExcelService;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;
        private readonly ICreateRequestsService _createRequestsService;
        private readonly IUpdateRequestsService _updateRequestsService;
        private readonly IFindRequestsService _findRequestsService;
        private readonly IDeleteRequestsService _deleteRequestsService;
        private readonly IConvertRequestToTempRequestService _convertRequestToTempRequestService;
        #endregion

        #region [- Ctor -]
        public RequestsController(IMediator mediator, ICurrentUserContext currentUserContext, IDataTableCreator dataTableCreator
                                             , ICreateRequestsService createRequestsService, IFindRequestsService findRequestsService
                                             , IUpdateRequestsService updateRequestsService, IConvertRequestToTempRequestService convertRequestToTempRequestService
                                             , IDeleteRequestsService deleteRequestsService , IRequestsExportExcelService requestsExportExcelService)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
            _createRequestsService = createRequestsService;
            _findRequestsService = findRequestsService;
            _updateRequestsService = updateRequestsService;
            _convertRequestToTempRequestService = convertRequestToTempRequestService;
            _deleteRequestsService = deleteRequestsService;
            _requestsExportExcelService = requestsExportExcelService;
        }
        #endregion

        #region [- Action Mthod -]
        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // Each combo-box query returns a wrapper, and only its Value is put in ViewBag; the
            // client list is filtered by the caller's group and id, while the other lists are not.
            ViewBag.Currencies = (await _mediator.Send(new GetCurrenciesForComboBoxQuery())).Value;
            ViewBag.Clients    = (await _mediator.Send(new GetClientsForComboBoxQuery {userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() })).Value;
            ViewBag.Providers  = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            ViewBag.Airlines   = (await _mediator.Send(new GetAirlinesForComboBoxQuery())).Value;
            // The date is rendered with the user's calendar type and time zone, using "/" as the
            // separator, so it matches the format the filter date fields expect.
            ViewBag.CurrentDate = DateTime.UtcNow.ToLocalDateFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/");

            // Client users get a separate view and return before the country list and temp-request
            // count are queried, so those two lookups run only for the admin view.
            if(_currentUserContext.GetUserGroup() == UserGroup.ClientUser)
                return View("ClientIndex");

            ViewBag.Countries = (await _mediator.Send(new GetCountriesForComboBoxQuery())).Value;
            ViewBag.TempRequestsCount = (await _mediator.Send(new GetTempRequestsCountQuery())).Value;
            return View("AdminIndex");
        }
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // Filters arrives as a JSON string inside the DataTables form post, unlike ExportData,
            // which binds the filter model directly from the body.
            var filter = JsonConvert.DeserializeObject<RequestFilterDTOModel>(request.Filters);
            // Null id lists are replaced with empty ones, so an omitted selection reaches the
            // query as an empty list instead of null.
            filter.RequestStatusTypeIds = (filter.RequestStatusTypeIds ?? new List<int>());
            filter.ClientIds            = (filter.ClientIds ?? new List<int>());
            filter.ProviderIds          = (filter.ProviderIds ?? new List<int>());
            // Blank or whitespace dates collapse to string.Empty; any other value is passed
            // through CharacterAnalysis before filtering.
            filter.FromDate             = string.IsNullOrWhiteSpace(filter.FromDate) ? string.Empty : filter.FromDate.CharacterAnalysis();
            filter.ToDate               = string.IsNullOrWhiteSpace(filter.ToDate)   ? string.Empty : filter.ToDate.CharacterAnalysis();
            
            // The full filtered result, scoped by user id and group, is handed together with the
            // original DataTables request to the grid creator, which builds the grid response from
            // it.
            var gridData = await _dataTableCreator.GetGridData<RequestsDTOModel>(
                 await _mediator.Send(new GetRequestsListQuery { userId = _currentUserContext.GetUserId(), userGroup = _currentUserContext.GetUserGroup(), filters = filter}), request);

            return Json(gridData);
        }
        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel) => Json(await _findRequestsService.Handle(viewModel.Id.Value, RequestFindType.ForView));
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> AddOrUpdate([FromBody] StringIdentifierDTOModel viewModel)
        {
            // The id comes in as an encrypted string and is decrypted with DES, then parsed, so a
            // non-numeric result makes Convert.ToInt32 throw.
            var tempRequestId = Convert.ToInt32(viewModel.Id.DecriptWithDESAlgoritm(false));
     
            // The temp request's CRUD action type selects the service: Add creates a new request,
            // and any other value updates an existing one, both recorded against the current user.
            if (await _mediator.Send(new GetRequestCrudActionTypeQuery { TempRequestId = tempRequestId }) == CrudActionType.Add) 
                 return Json(await _createRequestsService.Handle(tempRequestId, _currentUserContext.GetUserId()));
            else return Json(await _updateRequestsService.Handle(tempRequestId, _currentUserContext.GetUserId()));
        }
        /// <summary>
        /// This action and RequestForUpdate call the same conversion service and differ only in the
        /// find type, ForAddBySystem versus ForEdit.
        /// </summary>
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> RequestForSystematicAdd([FromBody] IntegerIdentifierDTOModel viewModel) => Json(await _convertRequestToTempRequestService.Handle(viewModel.Id.Value, _currentUserContext.GetUserId(), RequestFindType.ForAddBySystem));
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> RequestForUpdate([FromBody] IntegerIdentifierDTOModel viewModel) => Json(await _convertRequestToTempRequestService.Handle(viewModel.Id.Value, _currentUserContext.GetUserId(), RequestFindType.ForEdit));
        /// <summary>
        /// Deletion passes the current user id to the service along with the request id.
        /// </summary>
        [HttpPost]
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> Delete([FromBody] IntegerIdentifierDTOModel viewModel) => Json(await _deleteRequestsService.Handle(viewModel.Id.Value, _currentUserContext.GetUserId()));
        /// <summary>
        /// Systematic requests are looked up by the parent RequestId.
        /// </summary>
        [HttpPost]
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> FindSystematicRequest([FromBody] IntegerIdentifierDTOModel viewModel) => Json(await _mediator.Send(new GetSystematicRequestsQuery { RequestId = viewModel.Id.Value }));
        /// <summary>
        /// The whole posted DTO is wrapped unchanged in the update command.
        /// </summary>
        [HttpPost]
        [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
        [SystemUserPermissions(Permission = SystemUserPermission.Requests)]
        public async Task<JsonResult> UpdateSystematicRequest([FromBody] SystematicRequestsDTOModel viewModel) => Json(await _mediator.Send(new UpdateSystematicRequestsCommand { Request = viewModel }));
        [HttpPost]
        public async Task<IActionResult> ExportData([FromBody] RequestFilterDTOModel request)
        {
            // The normalisation mirrors Read, so exported rows are filtered the same way as the
            // grid; changes to one should be made in both.
            request.RequestStatusTypeIds = (request.RequestStatusTypeIds ?? new List<int>());
            request.ClientIds            = (request.ClientIds ?? new List<int>());
            request.ProviderIds          = (request.ProviderIds ?? new List<int>());
            request.FromDate             = string.IsNullOrWhiteSpace(request.FromDate) ? string.Empty : request.FromDate.CharacterAnalysis();
            request.ToDate               = string.IsNullOrWhiteSpace(request.ToDate)   ? string.Empty : request.ToDate.CharacterAnalysis();

            // The service result is unwrapped through Value to get the file content and name.
            var excelFile = (await _requestsExportExcelService.Handle(request)).Value;

            // The MIME type marks the bytes as an .xlsx workbook, and the file name comes from the
            // service.
            return File(excelFile.FileContent, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", excelFile.FileName);
        }
        #endregion
    }
}
