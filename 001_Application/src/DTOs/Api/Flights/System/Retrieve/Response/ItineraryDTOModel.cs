/*
 * Plain data shapes for a retrieved booking: a flat per-leg itinerary record, a nested info tree
 * (info, then flight groups, then flight details, then baggage), a holder for three lists of
 * domain booking models, and a per-passenger ticket record. No type has behaviour; each member is
 * an auto-property. Every member is nullable except the three domain lists, so a consumer must
 * null-check each field before use. The tree nests only through list properties, so a null or
 * empty list at any level ends it there.
 */
namespace Application.DTOs.Api.Flights.System.Retrieve.Response;

#region Itinerary Models

/// <summary>
/// One flat record per leg, carrying route number, endpoints, carrier, cabin and class, plus
/// departure and arrival details.
/// </summary>
public class ItineraryDTOModel
{
    public string? FlightId { get; set; }
    public int? RouteNo { get; set; }

    public string? Origin { get; set; }
    public string? OriginAirport { get; set; }
    public string? OriginCity { get; set; }

    public string? Destination { get; set; }
    public string? DestinationAirport { get; set; }
    public string? DestinationCity { get; set; }

    public string? AirlineCode { get; set; }
    public string? FlightNumber { get; set; }
    public string? Aircraft { get; set; }

    public string? Cabin { get; set; }
    public string? ClassOfService { get; set; }

    /// <summary>
    /// Departure and DepartureDateTime, like Arrival and ArrivalDateTime below, are separate
    /// nullable DateTime copies beside the date, day and time strings. Nothing here keeps these
    /// copies in step, so whoever fills the record must set them consistently.
    /// </summary>
    public DateTime? Departure { get; set; }
    public DateTime? DepartureDateTime { get; set; }
    public string? DepartureDate { get; set; }
    public string? DepartureDay { get; set; }
    public string? DepartureTime { get; set; }
    /// <summary>
    /// LeavingTerminal and DepartureTerminal are independent fields; neither is derived from the
    /// other.
    /// </summary>
    public string? LeavingTerminal { get; set; }
    public string? DepartureTerminal { get; set; }

    public DateTime? Arrival { get; set; }
    public DateTime? ArrivalDateTime { get; set; }
    public string? ArrivalDate { get; set; }
    public string? ArrivalDay { get; set; }
    public string? ArrivalTime { get; set; }
    public string? ArrivalTerminal { get; set; }
}
#endregion


#region Itinerary Info Models

/// <summary>
/// Every baggage value is a string, the weight included, so any numeric comparison needs the
/// consumer to parse it first.
/// </summary>
public class ItineraryInfoBaggageDTOModel
{
    public string? Id { get; set; }
    public string? PassengerType { get; set; }
    /// <summary>
    /// HAND, CHECKIN
    /// </summary>
    public string? BaggageType { get; set; }
    /// <summary>
    /// 40KG
    /// </summary>
    public string? BaggagePiece { get; set; }
    /// <summary>
    /// 40
    /// </summary>
    public string? BaggageWeight { get; set; }
    public string? BaggageWeightMeasureUnit { get; set; }
}

/// <summary>
/// Root of the info tree; its route-level fields sit above the FlightGroups list, which holds the
/// per-route groups.
/// </summary>
public class ItineraryInfoDTOModel
{
    /// <summary>
    /// 4 => Uçuşs
    /// 2 => Konaklama
    /// </summary>
    public int? Type { get; set; }
    public bool? IsCharter { get; set; }
    public string? RefundMethod { get; set; }

    public string? MarketingAirlineCode { get; set; }
    public string? MarketingAirlineName { get; set; }

    public string? Route { get; set; }

    public List<ItineraryInfoFlightGroupDTOModel>? FlightGroups { get; set; }
}

/// <summary>
/// Carries both a marketing and an operating carrier as code and name pairs, and gives duration
/// twice: as a Duration string and as DurationTotalMinutes. Neither value is computed from the
/// other.
/// </summary>
public class ItineraryInfoFlightDetailDTOModel
{
    public int? Index { get; set; }
    public string? Id { get; set; }

    public string? Origin { get; set; }
    public string? OriginAirport { get; set; }
    public string? OriginCity { get; set; }

    public string? Destination { get; set; }
    public string? DestinationAirport { get; set; }
    public string? DestinationCity { get; set; }

    public string? MarketingAirlineCode { get; set; }
    public string? MarketingAirlineName { get; set; }

    public string? OperatingAirlineCode { get; set; }
    public string? OperatingAirlineName { get; set; }

    public string? FlightNumber { get; set; }
    public string? Aircraft { get; set; }
    public string? Class { get; set; }
    public List<ItineraryInfoBaggageDTOModel>? Baggages { get; set; }

    public DateTime? DepartureDateTime { get; set; }
    public string? DepartureDate { get; set; }
    public string? DepartureDay { get; set; }
    public string? DepartureTime { get; set; }
    public string? DepartureTerminal { get; set; }

    public DateTime? ArrivalDateTime { get; set; }
    public string? ArrivalDate { get; set; }
    public string? ArrivalDay { get; set; }
    public string? ArrivalTime { get; set; }
    public string? ArrivalTerminal { get; set; }

    public string? Duration { get; set; }
    public int? DurationTotalMinutes { get; set; }
}

/// <summary>
/// Index is a string here, while the detail's Index is int?, so the two can't be compared without
/// converting one of them.
/// </summary>
public class ItineraryInfoFlightGroupDTOModel
{
    public string? Index { get; set; }
    public int? RouteNo { get; set; }

    public string? Origin { get; set; }
    public string? OriginAirport { get; set; }
    public string? OriginCity { get; set; }
    public string? Destination { get; set; }
    public string? DestinationAirport { get; set; }
    public string? DestinationCity { get; set; }

    public string? AirlineCode { get; set; }
    public string? AirlineName { get; set; }

    public string? ClassType { get; set; }
    public string? ClassTypeName { get; set; }
    public string? Class { get; set; }

    public DateTime? DepartureDateTime { get; set; }
    public string? DepartureDate { get; set; }
    public string? DepartureDay { get; set; }
    public string? DepartureTime { get; set; }


    public DateTime? ArrivalDateTime { get; set; }
    public string? ArrivalDate { get; set; }
    public string? ArrivalDay { get; set; }
    public string? ArrivalTime { get; set; }

    /// <summary>
    /// NumberOfStops is text and TimeOfStop an integer; neither is derived from the FlightDetails
    /// list.
    /// </summary>
    public string? NumberOfStops { get; set; } //plus, minus
    public int? TimeOfStop { get; set; }
    public string? Duration { get; set; }
    public int? DurationTotalMinutes { get; set; }

    public List<ItineraryInfoFlightDetailDTOModel>? FlightDetails { get; set; }
}

/// <summary>
/// The three domain lists are typed non-nullable but start as null through null!, so all three must
/// be assigned before any of them is read.
/// </summary>
public class RequestFlightProposalInfoDTOModel
{
    public List<Domain.Models.Bookings.RequestFlightProposalGroupsModel> requestFlightProposalGroups { get; set; } = null!;
    public List<Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel> requestFlightProposalGroupDetails { get; set; } = null!;
    public List<Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel> requestFlightProposalGroupDetailBaggages { get; set; } = null!;
}
#endregion

#region Ticket Retrieve Models

/// <summary>
/// One row per ticketed passenger, with PNR and ticket number kept as plain strings.
/// </summary>
public class RetrievedTicketDTOModel
{
    public string? AgeType { get; set; }
    public string? PaxName { get; set; }

    public string? PaxFamily { get; set; }
    public string? PassportNumber { get; set; }

    public string? PNR { get; set; }
    public string? TicketNumber { get; set; }

}

#endregion
