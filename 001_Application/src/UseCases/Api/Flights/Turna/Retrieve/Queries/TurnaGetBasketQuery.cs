/*
 * Wraps the stored booking request that supplies the issue reference, passengers and proposal to
 * the basket handler.
 */
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Retrieve.Queries;
public class TurnaGetBasketQuery : IRequest<ApiResponse<TurnaGetBasketResponseDTOModel>>
{
    public RequestsModel IssueRequest { get; set; }
}
