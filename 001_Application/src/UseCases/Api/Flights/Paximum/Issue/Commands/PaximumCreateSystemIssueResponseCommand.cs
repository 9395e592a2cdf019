/*
 * MediatR request that turns a commit reply into the system issue response; the handler reads the
 * commit's success flag and body, and takes the price and fallback reference from reserveRequest.
 */
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Issue.Commands;

internal class PaximumCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public RequestsModel reserveRequest { get; set; }
    public ApiResponse<PaximumCommitTransactionResponseDTOModel> paximumCommitTransactionResponse { get; set; }
}
