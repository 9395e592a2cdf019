/*
 * Builds the AirviaTech flight search request from passenger counts by type, the segments to
 * search and untyped cabin types, plus language, transaction and search-type strings; every member
 * is nullable, so unset lists stay null rather than empty.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.FlightSearch;

/// <summary>
/// DTO for AirviaTech Flight Search Request
/// </summary>
public class AirviaTechFlightSearchRequestDTOModel
{
    public string? languageCode { get; set; }

    public string? transactionId { get; set; }

    public string? searchType { get; set; }

    public List<AirviaTechSearchPassengerDTOModel>? searchPassengers { get; set; }

    public List<AirviaTechSearchSegmentDTOModel>? searchSegments { get; set; }
    public List<object>? cabinTypes { get; set; }
}
