/*
 * MediatR request pairing a price-change confirmation request with a booking response; it returns
 * Unit, so callers get no data back.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumUpdateRequestPriceChangeCommand : IRequest<Unit>
{
    public ReservePriceChangeConfirmRequestDTOModel request { get; set; }
    public BookingResponseDTOModel response { get; set; }
}
