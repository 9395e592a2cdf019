/*
 * MediatR request that pairs a stored reserve request with its client provider to produce the
 * booking response for a confirmed price change.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumCreateSystemReservePriceChangeConfirmResponseCommand : IRequest<BookingResponseDTOModel>
{
    public ClientProvidersDTOModel clientProvider { get; set; }
    public RequestsModel reserveRequest { get; set; }
}
