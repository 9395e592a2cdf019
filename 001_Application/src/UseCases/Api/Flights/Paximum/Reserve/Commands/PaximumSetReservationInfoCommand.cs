/*
 * MediatR request whose handler forwards the prepared set-reservation-info payload, reservation ID
 * and client provider to the REST client, returning its ApiResponse untouched.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumSetReservationInfoCommand : IRequest<ApiResponse<PaximumSetReservationInfoResponseDTOModel>>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public PaximumSetReservationInfoRequestDTOModel paximumSetReservationInfoRequest { get; set; }
}
