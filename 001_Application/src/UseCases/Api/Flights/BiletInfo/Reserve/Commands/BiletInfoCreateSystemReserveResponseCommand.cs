/*
 * Holds the input for building a reserve response locally: the reservation ID to echo back, the
 * client provider whose client currency is reported, and the chosen proposal whose TotalPrice is
 * quoted.
 */
using MediatR;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Domain.MongoModels.Bookings;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.BiletInfo.Reserve.Commands
{
    public class BiletInfoCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public string ReservationID { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }
    }
}
