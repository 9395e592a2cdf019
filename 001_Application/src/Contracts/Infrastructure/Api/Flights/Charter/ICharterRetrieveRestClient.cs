/*
 * Contract for retrieving a flight order for one reservation ID by client id and ProvidersModel.
 * The result sits in CharterBaseResonseDTOModel inside ApiResponse, so callers unwrap both layers
 * before reading it.
 */
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter;

public interface ICharterRetrieveRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>> SendRequestToServer(string reservationID, CharterFlightOrderRetrieveRequestDTOModel request, int clientId, ProvidersModel provider);
}
