/*
 * Serves the airports admin page and the data behind its grid. Index returns the view. Read takes
 * the grid's request posted as form fields and turns the JSON text in its Filters field into an
 * airports filter object. It sends that filter as a list query through MediatR, then has the data
 * table creator combine the list and the grid request into the JSON the grid receives.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    /// <summary>
    /// Every action requires a signed-in user in the Admin or Supporter group who also holds
    /// the Airports right; validation and exception filters wrap each action.
    /// </summary>
    [Area(nameof(ApplicationArea.VairableDefinitions))]
    [Authorize]
    [UserGroupsPermission(UserGroups = new[] { UserGroup.Admin, UserGroup.Supporter })]
    [SystemUserPermissions(Permission = SystemUserPermission.Airports)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class AirportsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IDataTableCreator _dataTableCreator;

        public AirportsController(IMediator mediator
            , IDataTableCreator dataTableCreator)
        {
            _mediator = mediator;
            _dataTableCreator = dataTableCreator;
        }

        [HttpGet]
        public IActionResult Index()
        {
            return View();
        }

        public async Task<JsonResult> Read([FromForm] DataTableRequest request)
        {
            // Filters arrives as one JSON string rather than as separately bound fields, so it is
            // parsed here. A null string makes JsonConvert throw before any query is sent.
            var deserializeFilter = JsonConvert.DeserializeObject<AirportsRequestFiltersDTOModel>(request.Filters);

            // The deserialized object goes into the query unchanged, so a Filters value holding
            // JSON null reaches the query as a null filter.
            var listResult = await _mediator.Send(new GetAirportsListQuery { airportsRequestFilters = deserializeFilter });

            var data = await _dataTableCreator.GetGridData<AirportsDTOModel>(listResult, request);

            return Json(data);
        }
    }
}
