/*
 * Input to the issue-response handler. It pairs the reservation request with the wrapped checkout
 * result, whose IsSuccess flag and Response body decide the outcome.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Issue.Handler.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Commands;

internal class TurnaCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
{
    public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
    public RequestsModel reserveRequest { get; set; }
    /// <summary>
    /// Must be non-null, because the handler reads IsSuccess from it without a null check.
    /// </summary>
    public ApiResponse<TurnaCheckOutResponseDTOModel> turnaCheckOutResponse { get; set; }
}
