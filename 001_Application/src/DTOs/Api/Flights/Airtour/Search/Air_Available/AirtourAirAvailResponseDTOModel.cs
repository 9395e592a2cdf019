/*
 * Holds pieces of an availability search result: priced itineraries, each with an itinerary,
 * pricing info, currency, provider type and sequence number, plus per-passenger-type fare
 * breakdowns with taxes and markup, and origin-destination query inputs. All types are plain
 * auto-properties with no logic.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourItinTotalFareDTOModel
{
    public AirtourFareDTOModel BaseFare { get; set; }
    public AirtourFareDTOModel MarkupFare { get; set; }
    public AirtourFareDTOModel TotalFare { get; set; }
}

public class AirtourLocationDTOModel
{
    public string LocationCode { get; set; }
}

/// <summary>
/// Declares no members, so an instance carries no data.
/// </summary>
public class AirtourOriginDestinationCombinationsDTOModel
{
}

/// <summary>
/// Here DepartureDateTime is a non-nullable DateTime, so an unset value reads DateTime.MinValue
/// rather than null.
/// </summary>
public class AirtourOriginDestinationInformationDTOModel
{
    public DateTime DepartureDateTime { get; set; }
    public AirtourLocationDTOModel OriginLocation { get; set; }
    public AirtourLocationDTOModel DestinationLocation { get; set; }
}

/// <summary>
/// DirectionId and ElapsedTime are nullable here, unlike the int versions in the Reserve and
/// Retrieve namespaces, so code that reads them must handle null before converting.
/// </summary>
public class AirtourOriginDestinationOptionsDTOModel
{
    public List<AirtourFlightSegmentDTOModel> FlightSegment { get; set; }
    public string RefNumber { get; set; }
    public int? DirectionId { get; set; }
    public int? ElapsedTime { get; set; }
    public string CabinClass { get; set; }
}

public class AirtourPassengerFareDTOModel
{
    public AirtourFareDTOModel BaseFare { get; set; }
    public AirtourFareDTOModel MarkupFare { get; set; }
    public AirtourTaxesDTOModel Taxes { get; set; }
    public int? Fees { get; set; }
    public AirtourFareDTOModel TotalFare { get; set; }
}

public class AirtourPassengerTypeQuantityDTOModel
{
    public string Code { get; set; }
    public int Quantity { get; set; }
}

public class AirtourPOSDTOModel
{
    public string Username { get; set; }
    public string Password { get; set; }
}

public class AirtourPricedItinerariesDTOModel
{
    public List<AirtourPricedItineraryDTOModel> PricedItinerary { get; set; }
}

/// <summary>
/// SequenceNumber is a non-nullable int, reading 0 when unset.
/// </summary>
public class AirtourPricedItineraryDTOModel
{
    public AirtourAirItineraryDTOModel AirItinerary { get; set; }
    public AirtourAirItineraryPricingInfoDTOModel AirItineraryPricingInfo { get; set; }
    public string Currency { get; set; }
    public string ProviderType { get; set; }
    public int SequenceNumber { get; set; }
}

/// <summary>
/// TicketDesignators and FareInfo are typed object, so their content is only known at runtime.
/// </summary>
public class AirtourPTC_FareBreakDownsDTOModel
{
    public AirtourPassengerTypeQuantityDTOModel PassengerTypeQuantity { get; set; }
    public AirtourPassengerFareDTOModel PassengerFare { get; set; }
    public object? TicketDesignators { get; set; }
    public object? FareInfo { get; set; }
}

public class AirtourTaxDTOModel
{
    public string Name { get; set; }
    public decimal Amount { get; set; }
}

public class AirtourTaxesDTOModel
{
    public List<AirtourTaxDTOModel> Tax { get; set; }
}

public class AirtourTravelerInfoSummaryDTOModel
{
    public List<AirtourAirTravelerAvailDTOModel> AirTravelerAvail { get; set; }
}
