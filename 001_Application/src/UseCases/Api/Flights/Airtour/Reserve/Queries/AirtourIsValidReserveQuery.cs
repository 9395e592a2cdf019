/*
 * Carries the inputs for the reservation check. The booking's passengers are compared with stored
 * passengers, the client provider's ProviderId filters stored requests, and the search proposal
 * supplies the route and the first departure time.
 */
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Queries
{
    public class AirtourIsValidReserveQuery : IRequest<(bool isValid, string reference)>
    {
        public BookingRequestDTOModel BookingRequest { get; set; }
        public ClientProvidersDTOModel clientProvider { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
    }
}
