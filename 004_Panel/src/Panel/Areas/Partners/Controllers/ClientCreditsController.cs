/*
 * Serves the panel pages and JSON endpoints for one client's credit entries. Each action builds a
 * MediatR query or command and returns the result as JSON, except Index, which renders a view.
 * Index loads the client by id and puts its name, currency and today's local date into the
 * ViewBag. Read passes the client's full credit list and the grid request to IDataTableCreator to
 * build the grid's JSON. Add, Update and Delete send commands, and Add and Update take the acting
 * user's id from ICurrentUserContext.
 */
using System;
using System.Threading.Tasks;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using Application.UseCases.Panel.Partners.ClientCredits.Queries;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Panel.Infrastracture.ActionFilters;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Every action gets these attributes: authorization, a user-group check for Admin or
    /// Supporter, a ClientCredits permission check, and the model-validation and exception-handling
    /// filters.
    /// </summary>
    [Area("Partners")]
    [Authorize]

    /* Built-in attributes available for controllers */
    /* ----------------------------------------------------------------------*/
    [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientCredits)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]

    public class ClientCreditsController : Controller
    {

        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IDataTableCreator _dataTableCreator;

        public ClientCreditsController(
            IMediator mediator,
            ICurrentUserContext currentUserContext,
            IDataTableCreator dataTableCreator)
        {

            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public async Task<IActionResult> Index(int Id)
        {
            var clientsData = await _mediator.Send(new GetClientsQuery { Id = Id });
            // The `as` cast gives null if Value is not a ClientsDTOModel, and reading ClientName
            // on the next line would then throw.
            var clientsDataValue = clientsData.Value as ClientsDTOModel;
            
            ViewBag.ClientName = clientsDataValue.ClientName;
            ViewBag.ClientCurrencyName = clientsDataValue.CurrencyName;
            ViewBag.ClientId = Id;
            // The UTC date is formatted with the current user's calendar type and time zone, with
            // "/" between the parts.
            ViewBag.CurrentDate = DateTime.UtcNow.ToLocalDateFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/");

            return View();
        }

        public async Task<JsonResult> Read([FromForm] DataTableRequest request, int Id)
        {

            // All credits for the client are fetched first. GetGridData then shapes them for the
            // request's grid.
            var list = await _mediator.Send(new GetClientCreditsListQuery { clientId = Id });
            var uvm = await _dataTableCreator.GetGridData<ClientCreditsReadDTOModel>(list, request);

            return Json(uvm);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] ClientCreditsDTOModel viewModel)
        {
            // Credits created from this endpoint are always typed Manual, and the acting user's id
            // is sent with them.
            var data = await _mediator.Send(new CreateClientCreditsCommand
            {
                CurrentUserId = _currentUserContext.GetUserId(),
                ClientCreditType = ClientCreditTypes.Manual,
                ClientCredit = viewModel,
            });

            return Json(data);
        }

        [HttpPost]
        public async Task<JsonResult> Find([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // Id is nullable here, and `.Value` throws InvalidOperationException when the posted
            // body has no id.
            var data = await _mediator.Send(new GetClientCreditsQuery { Id = viewModel.Id.Value });
            return Json(data);
        }

        [HttpPost]
        public async Task<JsonResult> Update([FromBody] ClientCreditsDTOModel viewModel)
        {
            // The flag for updating credits added by the system is always false from this
            // endpoint.
            var data = await _mediator.Send(new UpdateClientCreditsCommand { 
                viewModel = viewModel, 
                CurrentUserId = _currentUserContext.GetUserId(),
                IsAbleToUpdateAddedBySystemCredit = false
            });

            return Json(data);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // This endpoint always sends IncludeInnerTransaction as true and the flag for deleting
            // credits added by the system as false. No current-user id is passed.
            var data = await _mediator.Send(new DeleteClientCreditsCommand
            {
                Request = viewModel,
                IncludeInnerTransaction = true,
                IsAbleToDeleteAddedBySystemCredit = false,
            });

            return Json(data);
        }

    }
}
