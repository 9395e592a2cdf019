/*
 * MediatR request that carries an incoming retrieve-PNR request so a handler can check its
 * identifiers and return it normalized.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Commands
{
    public class ValidateAndInitialFlightRetrieveRequestCommand : IRequest<RetrievePNRRequestDTOModel>
    {
        public RetrievePNRRequestDTOModel request { get; set; }
    }
}
