/*
 * Contract for sending a commit-transaction request for one reservation ID with the client's
 * provider settings. It returns the commit response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumCommitTransactionRestClient
{
    Task<ApiResponse<PaximumCommitTransactionResponseDTOModel>> SendRequest(string reservationID, PaximumCommitTransactionRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
