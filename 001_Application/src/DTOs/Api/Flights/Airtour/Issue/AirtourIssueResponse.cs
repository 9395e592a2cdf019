/*
 * Declares data holders for an issue result: an address, an itinerary list, a booking reference
 * with a DateTime? time limit, and an error with code, message and an untyped DuplicateReference.
 * Every property here is nullable.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue;

public class AirtourAddressDTOModel
{
    public string? CountryName { get; set; }
    public string? CityName { get; set; }
}

public class AirtourAirItineraryDTOModel
{
    public List<AirtourOriginDestinationOptionsDTOModel>? OriginDestinationOptions { get; set; }
}

public class AirtourBookingReferenceIDDTOModel
{
    public string? Id { get; set; }
    public int? Type { get; set; }
    public DateTime? Timelimit { get; set; }
}

public class AirtourErrorDTOModel
{
    public string? Code { get; set; }
    public string? Message { get; set; }
    public object? DuplicateReference { get; set; }
}
