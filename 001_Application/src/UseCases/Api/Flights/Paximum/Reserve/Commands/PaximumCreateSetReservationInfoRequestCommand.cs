/*
 * MediatR request that asks for a set-reservation-info payload, built from the begin-transaction
 * reply together with the system booking request and the client provider.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumCreateSetReservationInfoRequestCommand : IRequest<PaximumSetReservationInfoRequestDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public PaximumBeginTransactionResponseDTOModel paximumBeginTransactionResponse { get; set; }
    public BookingRequestDTOModel request { get; set; }
}
