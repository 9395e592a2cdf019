/*
 * MediatR query carrying the issue request from which a Paximum reservation-detail lookup takes
 * its reservation number, IDs and provider.
 */
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Retrieve.Queries;

public class PaximumGetReservationDetailQuery : IRequest<ApiResponse<PaximumGetReservationDetailResponseDTOModel>>
{
    public RequestsModel IssueRequest { get; set; }
}
