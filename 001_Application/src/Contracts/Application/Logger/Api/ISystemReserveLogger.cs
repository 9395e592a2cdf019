/*
 * Contract for logging a reserve call with its request, its response and the flight search it came
 * from, keyed by reservation id, provider and client.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Domain.MongoModels.Bookings;

namespace Application.Contracts.Application.Logger.Api
{
    public interface ISystemReserveLogger
    {
        void Write(string reservationID, BookingRequestDTOModel reserveRequest, BookingResponseDTOModel reserveResponse, FlightSearchesModel flightSearch, int providerId, int clientId);
    }
}
