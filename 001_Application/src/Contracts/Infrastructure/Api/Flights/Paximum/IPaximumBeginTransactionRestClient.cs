/*
 * Contract for sending a begin-transaction request for one reservation ID with the client's
 * provider settings. It returns the transaction response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumBeginTransactionRestClient
{
    Task<ApiResponse<PaximumBeginTransactionResponseDTOModel>> SendRequest(string reservationID, PaximumBeginTransactionRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
