/*
 * MediatR request carrying the chosen search proposal and the customer's booking data, which its
 * handler combines into the charter flight-book request body.
 */
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Search.Request;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Commands
{
    public class CharterCreateFlightBookRequestCommand : IRequest<CharterFlightBookRequestDTOModel>
    {
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public BookingRequestDTOModel reserveRequest { get; set; }
    }
}
