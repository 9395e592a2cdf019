/*
 * MediatR request that hands an already built retrieve-PNR response to a handler, which returns it
 * after blanking some of its message fields.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Commands
{
    public class FinalizeFlightRetrieveResponseCommand : IRequest<RetrievePNRResponseDTOModel>
    {
        public RetrievePNRResponseDTOModel response { get; set; }
    }
}
