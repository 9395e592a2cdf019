/*
 * MediatR request to commit a provider transaction; its handler sends reservationIDEx as the
 * transaction ID, along with reservationID, and returns the raw ApiResponse.
 */
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Issue.Commands;

public class PaximumCommitTransactionCommand : IRequest<ApiResponse<PaximumCommitTransactionResponseDTOModel>>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public string reservationID { get; set; }
    public string reservationIDEx { get; set; }
}
