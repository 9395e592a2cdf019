/*
 * Contract for a payment request on one reservation ID. It carries the flightProposalReferenceEx
 * string alongside the request and the client's provider settings.
 */
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaPaymentRestClient
{
    Task<ApiResponse<TurnaPaymentResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx, TurnaPaymentRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
