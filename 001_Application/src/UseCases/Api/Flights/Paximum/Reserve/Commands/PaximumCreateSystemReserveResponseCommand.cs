/*
 * MediatR request consumed by the reserve response handler, which derives success, reference,
 * transaction ID and time limit from paximumSetReservationInfoResponse, the total from
 * flightSearchProposal and the currency from ClientProvider.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public FlightSearchProposalsModel flightSearchProposal { get; set; }
    public ApiResponse<PaximumSetReservationInfoResponseDTOModel> paximumSetReservationInfoResponse { get; set; }
}
