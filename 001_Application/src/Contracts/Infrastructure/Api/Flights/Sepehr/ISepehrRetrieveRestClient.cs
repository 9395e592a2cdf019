/*
 * Contract for reading the status of one reservation ID. It takes a client id and a ProvidersModel
 * rather than the client-provider DTO that the lock and issue contracts take.
 */
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.RequestModel;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Sepehr;

public interface ISepehrRetrieveRestClient
{
    Task<ApiResponse<SepehrStatusResponseDTOModel>> SendRequestToServer(string reservationID, SepehrStatusRequestDTOModel request, int clientId, ProvidersModel provider);
}
