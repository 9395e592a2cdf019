/*
 * Passes the prepared set-reservation-info payload, with the reservation ID and client provider,
 * straight to the injected REST client and returns its ApiResponse as is. No mapping or checks
 * happen here; the reserve response handler interprets the result.
 */
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

internal class PaximumSetReservationInfoCommandHandler : IRequestHandler<PaximumSetReservationInfoCommand, ApiResponse<PaximumSetReservationInfoResponseDTOModel>>
{
    private readonly IPaximumSetReservationInfoRestClient _paximumSetReservationInfoRestClient;

    public PaximumSetReservationInfoCommandHandler(IPaximumSetReservationInfoRestClient paximumSetReservationInfoRestClient)
    {
        _paximumSetReservationInfoRestClient = paximumSetReservationInfoRestClient;
    }

    public async Task<ApiResponse<PaximumSetReservationInfoResponseDTOModel>> Handle(PaximumSetReservationInfoCommand inputParams, CancellationToken cancellationToken)
    {
        return await _paximumSetReservationInfoRestClient.SendRequest(inputParams.reservationID, inputParams.paximumSetReservationInfoRequest, inputParams.ClientProvider);
    }
}
