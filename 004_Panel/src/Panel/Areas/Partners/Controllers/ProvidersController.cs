/*
 * Manages provider records for the Partners area. Index fills three dropdown lists for the page
 * through ViewBag, and Read returns the providers shaped for a data table grid. The create,
 * update, find, status-change and delete actions each wrap the posted body in a MediatR command or
 * query and return its result as JSON. UpdateActiveRouteSync is the exception: it calls a route
 * update service directly and builds its own success response. All actions share the group and
 * Providers permission checks declared on the class.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings.VairableDefinitions;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.Partners.ProviderTypes.Queries;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Every action needs an authenticated user in the Admin or Supporter group with the
    /// Providers permission; model validation and exception handling run as filters around
    /// each action.
    /// </summary>
    [Area("Partners")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.Providers)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ProvidersController : Controller
    {
        #region [ Fields ]

        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        // Builds the grid response from the full provider list and the posted DataTableRequest.
        private readonly IDataTableCreator _dataTableCreator;
        // Used only by UpdateActiveRouteSync, which calls it directly instead of going through
        // MediatR.
        private readonly IUpdateActiveRoutesService _updateActiveRoutesService;

        #endregion [ Fields ]

        #region [ Constructor ]

        public ProvidersController(ICurrentUserContext currentUserContext, IMediator mediator,
                                 IDataTableCreator dataTableCreator, IUpdateActiveRoutesService updateActiveRoutesService)
        {
            _currentUserContext = currentUserContext;
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
            _updateActiveRoutesService = updateActiveRoutesService;
        }

        #endregion [ Constructor ]

        #region [ Actions ] 

        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // The client dropdown query receives the caller's group and id, so its contents can
            // depend on who opens the page. Provider types and currencies are fetched with no user
            // context.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForComboBoxQuery() { userGroup = _currentUserContext.GetUserGroup(), userId = _currentUserContext.GetUserId() })).Value;
            ViewBag.ProviderTypes = (await _mediator.Send(new GetProviderTypesForComboBoxQuery())).Value;
            ViewBag.Currencies = (await _mediator.Send(new GetCurrenciesForComboBoxQuery())).Value;
            // Each list is taken from the result's Value and passed to the view through ViewBag,
            // and the view gets no model.
            return View();
        }
        // Fetches every provider first, then hands that list and the form-posted DataTableRequest
        // to the data table creator, which produces the grid data that is returned.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            var data = await _mediator.Send(new GetProvidersListQuery());
            var result = await _dataTableCreator.GetGridData<ProvidersDTOModel>(data, request);
            return Json(result);
        }
        // Add and Update take the same DTO shape, and both attach the current user's id to their
        // command.
        [HttpPost]
        public async Task<JsonResult> Add([FromBody] ProvidersDTOModel viewModel)
        {
            var result = await _mediator.Send(new CreateProvidersCommand
            {
                Request = viewModel,
                CurrentUserId = _currentUserContext.GetUserId()
            });
            return Json(result);
        }
        [HttpPost]
        public async Task<JsonResult> Update([FromBody] ProvidersDTOModel viewModel)
        {
            var result = await _mediator.Send(new UpdateProvidersCommand
            {
                Request = viewModel,
                CurrentUserId = _currentUserContext.GetUserId()
            });
            return Json(result);
        }
        // Id is read through .Value. If Id is a nullable value left empty, this throws before any
        // query is sent.
        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            var result = await _mediator.Send(new GetProvidersQuery
            {
                Id = viewModel.Id.Value
            });
            return Json(result);
        }
        // Only the provider id is sent. The command carries no target value, so the new status is
        // not taken from the request.
        [HttpPost]
        public async Task<IActionResult> ChangeActiveStatus([FromBody] IntegerIdentifierDTOModel request)
        {
            var result = await _mediator.Send(new ChangeProviderActiveStatusCommand() { Id = request.Id.Value });
            return Json(result);
        }
        // Works the same way as ChangeActiveStatus: only the id is passed, and the resulting state
        // is set by the command's handler.
        [HttpPost]
        public async Task<IActionResult> ChangeAllowedToReserveStatus([FromBody] IntegerIdentifierDTOModel request)
        {
            var result = await _mediator.Send(new ChangeProviderAllowedToReserveStatusCommand() { Id = request.Id.Value });
            return Json(result);
        }
        // A list of ids lets several providers be deleted in one command, and the list reaches the
        // handler unchanged.
        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            var result = await _mediator.Send(new DeleteProvidersCommand
            {
                Request = viewModel
            });
            return Json(result);
        }
        // Awaits the route update for the given provider and the current user, then returns a
        // success SysResult with the shared success message. If the service throws, the exception
        // leaves the action instead, and no success result is built.
        [HttpPost]
        public async Task<JsonResult> UpdateActiveRouteSync([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            await _updateActiveRoutesService.Handle(viewModel.Id.Value, _currentUserContext.GetUserId());
            return Json(new SysResult() { IsSuccess = true, Message = SharedResources.OperationDoneSuccessfully });
        }

        #endregion [ Actions ]
    }
}
