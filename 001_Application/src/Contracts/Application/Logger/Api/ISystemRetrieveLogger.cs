/*
 * Contract for logging a PNR retrieve call's request and response, keyed by reservation id,
 * provider id and client id.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;

namespace Application.Contracts.Application.Logger.Api
{
    public interface ISystemRetrieveLogger
    {
        void Write(string reservationID, RetrievePNRRequestDTOModel retrieveRequest, RetrievePNRResponseDTOModel retrieveResponse, int providerId, int clientId);
    }
}
