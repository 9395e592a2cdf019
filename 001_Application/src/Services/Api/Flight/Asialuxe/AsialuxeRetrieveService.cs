/*
 * Retrieves ticket information for an Asialuxe booking. The provider order is fetched for the
 * stored request, then a second query turns that order into the system ticket-info model. Both
 * queries receive the same request, and the second runs whatever the first returned.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Application.UseCases.Api.Flights.Asialuxe.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Asialuxe
{
    public class AsialuxeRetrieveService : IFlightRetrieveProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.Asialuxe;
        #endregion

        #region Constructors
        public AsialuxeRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            AsialuxeOrderQuery asialuxeOrderQuery = new() { IssueRequest = issueRequest };
            var asialuxeFlightOrder = await _mediator.Send(asialuxeOrderQuery);

            AsialuxeGetTicketsInfoQuery asialuxeGetTicketInfoQuery = new() { IssueRequest = issueRequest, AsialuxeFlightOrderResponse = asialuxeFlightOrder };
            // The result is declared nullable and returned without a check, so callers must handle
            // a null ticket-info model.
            RetrieveTicketInfoDTOModel? retrieveTicket = await _mediator.Send(asialuxeGetTicketInfoQuery);

            return retrieveTicket;
        }
        #endregion
    }
}
