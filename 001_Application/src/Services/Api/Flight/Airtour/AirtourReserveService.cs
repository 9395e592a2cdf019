/*
 * Books a flight with Airtour, first cancelling an existing booking when a check reports one. A
 * query returns a flag and a cancel reference together. If the flag is set, a cancel command with
 * that reference and the reservation ID runs before anything else. A provider booking request is
 * then built from the search and proposal and sent, and the provider reply is converted into the
 * system booking response, with each step consuming the previous result.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using Application.UseCases.Api.Flights.Airtour.Reserve.Queries;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Airtour;

public class AirtourReserveService : IFlightReserveProviderService
{
    private readonly IMediator _mediator;
    public ProviderType ProviderType => ProviderType.Airtour;

    public AirtourReserveService(IMediator mediator)
    {
        _mediator = mediator;
    }
    
    public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
    {
            
        (bool isValidReserve, string cancelReference) = await _mediator.Send(new AirtourIsValidReserveQuery()
        {
            BookingRequest = reserveRequest,
            clientProvider = clientProvider,
            flightSearchProposal = flightSearchProposal,
        });

        if (isValidReserve)
        {
            // The cancel's result is not read, and the booking steps below run after it in either
            // case.
            await _mediator.Send(new AirtourCancelCommand()
            {
                clientProvider = clientProvider,
                Reference = cancelReference,
                reservationID = reserveRequest.ReservationID,
            });
        }
        
        var airtourFlightBookRequest = await _mediator.Send(new AirtourCreateReserveRequestCommand()
        {
            clientProvider = clientProvider,
            flightSearch = flightSearch,
            flightSearchProposal = flightSearchProposal,
            request = reserveRequest,
        });

        var airtourReserveResponse = await _mediator.Send(new AirtourReserveCommand()
        {
            clientProvider = clientProvider,
            reservationID = reserveRequest.ReservationID,
            airtourFlightBookRequest = airtourFlightBookRequest
        });
        
        // Needs the proposal as well as the provider reply, so the same flightSearchProposal is
        // passed through the whole method.
        var systemReserveResponse = await _mediator.Send(new AirtourCreateSystemReserveResponseCommand()
        {
            clientProvider = clientProvider,
            reservationID = reserveRequest.ReservationID,
            flightSearchProposal = flightSearchProposal,
            airtourReserveResponse = airtourReserveResponse
        });

        return systemReserveResponse;
    }
}
