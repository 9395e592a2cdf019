/*
 * MediatR query carrying a Paximum reservation-detail API response, to be converted into the
 * system's ticket-info model with success flag, reference and tickets.
 */
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Retrieve.Queries;

public class PaximumGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
{
    public ApiResponse<PaximumGetReservationDetailResponseDTOModel> PaximumRetrieveResponse { get; set; }
}
