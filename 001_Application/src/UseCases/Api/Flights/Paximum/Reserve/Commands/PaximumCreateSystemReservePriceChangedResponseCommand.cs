/*
 * MediatR request for a booking response that reports a changed price, carrying the reservation
 * ID, the selected flight proposal, the begin-transaction reply and the client provider.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumCreateSystemReservePriceChangedResponseCommand : IRequest<BookingResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public FlightSearchProposalsModel flightSearchProposal { get; set; }

    public PaximumBeginTransactionResponseDTOModel paximumBeginTransactionResponse { get; set; }
}
