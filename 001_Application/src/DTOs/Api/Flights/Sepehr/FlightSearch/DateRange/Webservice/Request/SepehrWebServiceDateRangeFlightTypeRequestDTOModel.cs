/*
 * Flight-type filter stored as a byte and numbered from 1, so the default 0 names no member.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Request;

public enum SepehrWebServiceDateRangeFlightTypeRequestDTOModel: byte
{
    AllFlights = 1,
    OnlyAirlineScheduleFlights = 2,
    OnlyWebserviceCharterFlights = 3
}
