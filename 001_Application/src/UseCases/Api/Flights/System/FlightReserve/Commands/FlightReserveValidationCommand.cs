/*
 * Carries a booking request for validation. It includes the cached search, that search's proposals
 * and the client provider, so the request can be checked against them.
 */
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using MediatR;
using Domain.MongoModels.Bookings;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    internal class FlightReserveValidationCommand : IRequest<Unit>
    {
        public BookingRequestDTOModel Request { get; set; }
        public FlightSearchesModel FlightSearch { get; set; }
        public List<FlightSearchProposalsModel> FlightSearchProposals { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
    }
}
