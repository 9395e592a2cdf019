/*
 * Answers combo box lookups for locations. Each action sends GetLocationsListQuery with the typed
 * search text and turns the result into combo box data, using selectors to pick the item value,
 * the Name text and the LocationTypeName column. The three actions differ only in the query flags
 * they set and in which field becomes the value.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.Locations.Queries;

using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Base;

using Newtonsoft.Json;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.Enums.Panel;

namespace Panel.Areas.VairableDefinitions.Controllers
{
    /// <summary>
    /// Unlike the rule controllers, only Authorize applies here, so any signed-in user can call
    /// these lookups.
    /// </summary>
    [Area("VairableDefinitions")]
    [Authorize]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class LocationsController : Controller
    {
        private readonly IMediator _mediator;
        private readonly IComboBoxDataCreator _comboBoxDataCreator;

        public LocationsController(IMediator mediator , IComboBoxDataCreator comboBoxDataCreator)
        {
            _mediator = mediator;
            _comboBoxDataCreator = comboBoxDataCreator;
        }

        public async Task<JsonResult> Read([FromQuery] ComboBoxDataRequest request)
        {
            var response =  await _mediator.Send(new GetLocationsListQuery() { searchValue = request.searchValue });
            return Json( await _comboBoxDataCreator.GetComboBoxData<LocationsDTOModel>(response, request , c => c.Id , c => c.Name , c => c.LocationTypeName));
        }

        public async Task<JsonResult> ReadWithoutAirport([FromQuery] ComboBoxDataRequest request)
        {
            // IsExcludeAirport is set while Id stays the value, so a pick here stores the same
            // kind of key as Read.
            var response = await _mediator.Send(new GetLocationsListQuery() { searchValue = request.searchValue, IsExcludeAirport = true });
            return Json(await _comboBoxDataCreator.GetComboBoxData<LocationsDTOModel>(response, request, c => c.Id, c => c.Name, c => c.LocationTypeName));
        }

        public async Task<JsonResult> ReadIATACodesWithoutCountry([FromQuery] ComboBoxDataRequest request)
        {
            // IsExcludeCountries leaves countries out, and the next line makes Code rather than Id
            // the value, so a pick here yields the location's code.
            var response = await _mediator.Send(new GetLocationsListQuery() { searchValue = request.searchValue, IsExcludeCountries = true });
            return Json(await _comboBoxDataCreator.GetComboBoxData<LocationsDTOModel>(response, request, c => c.Code, c => c.Name, c => c.LocationTypeName));
        }
    }
}
