/*
 * Manages client accounts for the Partners area. Index puts currency and provider combo-box data
 * in ViewBag and renders the page, and every other action forwards its request as a MediatR
 * command or query and returns the result as JSON. Read hands the full client list, together with
 * the grid request, to the data-table creator, which builds the grid response. ChangePassword also
 * attaches the acting user's id from the current user context.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.UseCases.Panel.Partners.Clients.Commands;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.Contracts.Application.Utilities.Panel;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Both the group and the permission checks apply to every action here. A user must be in Admin
    /// or Supporter and also hold Clients.
    /// </summary>
    [Area("Partners")]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.Clients)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientsController : Controller
    {
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;
        public ClientsController(ICurrentUserContext currentUserContext, IMediator mediator, IDataTableCreator dataTableCreator)
        {
            _currentUserContext = currentUserContext;
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
        }
        
        [HttpGet]
        public async Task<IActionResult> Index()
        {
            // Only the Value of each query result reaches the view, where the two lists feed the
            // currency and provider combo boxes.
            ViewBag.Currencies = (await _mediator.Send(new GetCurrenciesForComboBoxQuery())).Value;
            ViewBag.Providers = (await _mediator.Send(new GetProvidersForComboBoxQuery())).Value;
            return View();
        }
        
        [HttpPost]
        public async Task<JsonResult> Add([FromBody] AddClientsDTOModel viewModel)
        {
            var result = await _mediator.Send(new CreateClientsCommand { Request = viewModel });
            return Json(result);
        }
        
        // Read has no HTTP verb attribute, so it matches any verb. Its DataTableRequest binds from
        // form fields, while the other posts here bind a JSON body.
        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // The query takes no paging or filter arguments. The grid request goes only to
            // GetGridData, along with the whole result.
            var sysResult = await _mediator.Send(new GetClientsListQuery());
            var result = await _dataTableCreator.GetGridData<ClientsDTOModel>(sysResult, request);
            return Json(result);
        }

        [HttpPost]
        public async Task<JsonResult> ChangePassword([FromBody] Application.DTOs.Panel.Identities.ChangePasswordDTOModel viewModel)
        {
            // The acting user's id is taken from the current user context, not from the posted
            // model.
            var result = await _mediator.Send(new ChangeClientPasswordCommand { 
                CurrentUserId = _currentUserContext.GetUserId(), 
                viewModel = viewModel 
            });
            return Json(result);
        }
        
        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable, so if the posted Id is null, reading .Value throws
            // InvalidOperationException inside the action.
            var result = await _mediator.Send(new GetClientsQuery { Id = viewModel.Id.Value });
            return Json(result);
        }
        
        [HttpPost]
        public async Task<JsonResult> Update([FromBody] ClientsDTOModel viewModel)
        {
            var result = await _mediator.Send(new UpdateClientsCommand { Request = viewModel });
            return Json(result);
        }
        
        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] List<IntegerIdentifierDTOModel> viewModel)
        {
            // The whole list goes to one command, so several clients can be deleted in a single
            // request.
            var result = await _mediator.Send(new DeleteClientsCommand { Request = viewModel });
            return Json(result);
        }
    }
}
