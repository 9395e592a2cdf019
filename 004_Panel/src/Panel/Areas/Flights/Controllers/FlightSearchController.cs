/*
 * Renders the flight search page. Before returning the view, it loads four lookup lists through
 * MediatR into ViewBag: airports, countries, clients and providers. Each query is awaited before
 * the next one starts, so they run one after another.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Application.UseCases.Panel.VairableDefinitions.Countries.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Flights.Controllers
{
    [Area("Flights")]
    [Authorize]
    [ModelValidatorAsync, ExceptionHandlerAsync]
    public class FlightSearchController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public FlightSearchController(IMediator mediator,
            ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        public async Task<IActionResult> Index()
        {
            // Only each result's Value is kept for the view.
            ViewBag.Airports = (await _mediator.Send(new GetAirportsForComboBoxQuery())).Value;
            ViewBag.Countries = (await _mediator.Send(new GetCountriesForComboBoxQuery())).Value;
            // The client query is the only one that receives the caller's user group and id, so
            // the clients offered can differ from user to user.
            ViewBag.Clients = (await _mediator.Send(new GetClientsForFlightSearchQuery() { userGroup = _currentUserContext.GetUserGroup(), userId= _currentUserContext.GetUserId() })).Value;
            // The provider query is written with its full namespace because only the Clients
            // queries namespace is imported.
            ViewBag.Providers = (await _mediator.Send(new Application.UseCases.Panel.Partners.Providers.Queries.GetProvidersForFlightSearchQuery())).Value;

            return View();
        }
    }
}
