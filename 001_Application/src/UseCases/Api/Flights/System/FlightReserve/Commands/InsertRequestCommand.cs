/*
 * Carries everything needed to record a reservation: the client provider, the booking request and
 * response, the cached search, and the chosen proposal. Its handler returns an int.
 */
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using MediatR;
using Domain.MongoModels.Bookings;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Commands
{
    public class InsertRequestCommand : IRequest<int>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public BookingRequestDTOModel request { get; set; }
        public BookingResponseDTOModel response { get; set; }
        public FlightSearchesModel flightSearch { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
    }
}
