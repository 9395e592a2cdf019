/*
 * Models a PNR lookup: the request carries POS credentials and a PNR, and the response wraps an
 * AirReservation with itinerary, pricing, travelers and booking reference, plus Success, Message,
 * an optional Error, Version and PriceChange. The nesting matches the Reserve namespace but adds
 * data that only the retrieved booking carries here: Terminal on airports, FreeBaggages on
 * segments, MiddleName on names, MarkupFare on passenger fares and per-traveler ETicketInfos. Like
 * the other files these are bare auto-properties, so unset lists and nested objects are null.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Retrieve;

public class AirtourAddressDTOModel
{
    public string CountryName { get; set; }
    public string CityName { get; set; }
}

public class AirtourAirItineraryDTOModel
{
    public List<AirtourOriginDestinationOptionsDTOModel> OriginDestinationOptions { get; set; }
}

public class AirtourAirlineDTOModel
{
    public string Code { get; set; }
}

/// <summary>
/// Terminal is a free string kept alongside LocationCode; either is null until assigned.
/// </summary>
public class AirtourAirportDTOModel
{
    public string LocationCode { get; set; }
    public string Terminal { get; set; }
}

public class AirtourAirReservationDTOModel
{
    public AirtourAirItineraryDTOModel AirItinerary { get; set; }
    public AirtourPriceInfoDTOModel PriceInfo { get; set; }
    public List<AirtourTravelerInfoDTOModel> TravelerInfo { get; set; }
    public object? Ticketing { get; set; }
    public AirtourBookingReferenceIDDTOModel BookingReferenceID { get; set; }
}

public class AirtourBookingClassAvailsDTOModel
{
    public string ResBookDesigCode { get; set; }
    public int ResBookDesigQuantity { get; set; }
    public string RPH { get; set; }
    public object? AvailablePTC { get; set; }
    public string ResBookDesigCabinCode { get; set; }
    public object? FareBasis { get; set; }
}

/// <summary>
/// Timelimit is a nullable DateTime, unlike the string dates on segments and documents, so it is
/// held already typed and null means no value was supplied.
/// </summary>
public class AirtourBookingReferenceIDDTOModel
{
    public string Id { get; set; }
    public int? Type { get; set; }
    public DateTime? Timelimit { get; set; }
}

public class AirtourContactInfoDTOModel
{
    public AirtourPersonNameDTOModel PersonName { get; set; }
    public AirtourMobileDTOModel? Mobile { get; set; }
    public string Email { get; set; }
    public AirtourAddressDTOModel? Address { get; set; }
}

public class AirtourDocumentDTOModel
{
    public string DocType { get; set; }
    public string DocID { get; set; }
    public string DocIssueCountry { get; set; }
    public string ExpireDate { get; set; }
    public string Nationality { get; set; }
}

public class AirtourEquipmentDTOModel
{
    public string AirEquipType { get; set; }
}

public class AirtourErrorDTOModel
{
    public string Code { get; set; }
    public string Message { get; set; }
    public object? DuplicateReference { get; set; }
}

/// <summary>
/// Ticket data for one coupon of a traveler. RefundedAmount, Penalty and PenaltyPercent are
/// nullable decimals, so null marks an absent value distinct from zero; the status fields are
/// strings holding both codes and descriptions. FlightSegmentCode and FlightSegmentRPH are plain
/// strings, and nothing here links them to a FlightSegment object.
/// </summary>
public class AirtourETicketInfosDTOModel
{
    public int? CouponNo { get; set; }
    public string ETicketNo { get; set; }
    public string FlightSegmentCode { get; set; }
    public string FlightSegmentRPH { get; set; }
    public string Status { get; set; }
    public string UsedStatus { get; set; }
    public string TicketStatus { get; set; }
    public string TicketStatusDescription { get; set; }
    public string TicketSegmentStatus { get; set; }
    public string TicketSegmentStatusDescription { get; set; }
    public decimal? RefundedAmount { get; set; }
    public decimal? Penalty { get; set; }
    public decimal? PenaltyPercent { get; set; }
}

public class AirtourFareBasisCodeDTOModel
{
    public string FareBasisCode { get; set; }
}

/// <summary>
/// Amount and DecimalPlaces are independent values; no conversion between them happens in this
/// type.
/// </summary>
public class AirtourFareDTOModel
{
    public decimal Amount { get; set; }
    public string CurrencyCode { get; set; }
    public int DecimalPlaces { get; set; }
}

/// <summary>
/// Same leg shape as in the Reserve namespace with FreeBaggages added; date and time values stay
/// strings, both combined and split.
/// </summary>
public class AirtourFlightSegmentDTOModel
{
    public AirtourAirportDTOModel DepartureAirport { get; set; }
    public AirtourAirportDTOModel ArrivalAirport { get; set; }
    public AirtourAirlineDTOModel OperatingAirline { get; set; }
    public AirtourEquipmentDTOModel Equipment { get; set; }
    public AirtourAirlineDTOModel MarketingAirline { get; set; }
    public List<AirtourBookingClassAvailsDTOModel> BookingClassAvails { get; set; }
    public string DepartureDateTime { get; set; }
    public string ArrivalDateTime { get; set; }
    public string DepartureDate { get; set; }
    public string DepartureTime { get; set; }
    public string ArrivalDate { get; set; }
    public string ArrivalTime { get; set; }
    public string FlightDuration { get; set; }
    public string FlightNumber { get; set; }
    public string ResBookDesigCode { get; set; }
    public string RPH { get; set; }
    public List<AirtourFreeBaggagesDTOModel> FreeBaggages { get; set; }
}
/// <summary>
/// Baggage allowance per passenger type. Quantity is a string, not a number, so a reader comparing
/// or summing allowances must parse it, together with Unit, and handle text that is not numeric.
/// </summary>
public class AirtourFreeBaggagesDTOModel
{
    public string PassengerType { get; set; }
    public string Quantity { get; set; }
    public string Unit { get; set; }
}

public class AirtourItinTotalFareDTOModel
{
    public AirtourFareDTOModel BaseFare { get; set; }
    public AirtourFareDTOModel TotalFare { get; set; }
    public AirtourFareDTOModel TotalEquivFare { get; set; }
}

public class AirtourMobileDTOModel
{
    public string PhoneNumber { get; set; }
    public string CountryCode { get; set; }
    public string AreaCode { get; set; }
}

public class AirtourOriginDestinationOptionsDTOModel
{
    public List<AirtourFlightSegmentDTOModel> FlightSegment { get; set; }
    public string RefNumber { get; set; }
    public int DirectionId { get; set; }
    public int ElapsedTime { get; set; }
    public string CabinClass { get; set; }
}

/// <summary>
/// MarkupFare sits between BaseFare and TotalFare, but nothing here computes TotalFare from the
/// parts; each amount is whatever was assigned.
/// </summary>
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

/// <summary>
/// MiddleName has no counterpart in the Reserve person name, so mapping a retrieved name into a
/// Reserve type has nowhere to put it.
/// </summary>
public class AirtourPersonNameDTOModel
{
    public string GivenName { get; set; }
    public string MiddleName { get; set; }
    public string Surname { get; set; }
    public string NameTitle { get; set; }
    public string PersianGivenName { get; set; }
    public string PersianSurname { get; set; }
}

public class AirtourPOSDTOModel
{
    public string Username { get; set; }
    public string Password { get; set; }
}

public class AirtourPriceInfoDTOModel
{
    public AirtourItinTotalFareDTOModel ItinTotalFare { get; set; }
    public List<AirtourPTC_FareBreakDownsDTOModel> PTC_FareBreakDowns { get; set; }
}

public class AirtourPTC_FareBreakDownsDTOModel
{
    public AirtourPassengerTypeQuantityDTOModel PassengerTypeQuantity { get; set; }
    public AirtourFareBasisCodeDTOModel FareBasisCode { get; set; }
    public AirtourPassengerFareDTOModel PassengerFare { get; set; }
    public AirtourTravelerRefNumberDTOModel TravelerRefNumber { get; set; }
    public string PricingSource { get; set; }
}

/// <summary>
/// Lookup input: POS credentials and the PNR to fetch.
/// </summary>
public class AirtourRetrievePNRRequestDTOModel
{
    public AirtourPOSDTOModel POS { get; set; }
    public string PNR { get; set; }
}

/// <summary>
/// Lookup result with the same envelope fields as the Reserve book response. Success is a
/// non-nullable bool, so it reads false when never set, while Error, Version and PriceChange can be
/// null.
/// </summary>
public class AirtourRetrievePNRResponseDTOModel
{
    public AirtourAirReservationDTOModel AirReservation { get; set; }
    public bool Success { get; set; }
    public string Message { get; set; }
    public AirtourErrorDTOModel? Error { get; set; }
    public int? Version { get; set; }
    public bool? PriceChange { get; set; }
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

/// <summary>
/// These fields use AreaCityCode and CountryAccessCode, unlike the AreaCode and CountryCode names
/// on AirtourMobileDTOModel.
/// </summary>
public class AirtourTelephoneDTOModel
{
    public string AreaCityCode { get; set; }
    public string CountryAccessCode { get; set; }
    public string PhoneNumber { get; set; }

}

/// <summary>
/// Traveler as retrieved, adding ETicketInfos, a list that stays null until assigned, so iterating
/// it without a null check throws.
/// </summary>
public class AirtourTravelerInfoDTOModel
{
    public AirtourPersonNameDTOModel PersonName { get; set; }
    public AirtourTelephoneDTOModel Telephone { get; set; }
    public AirtourContactInfoDTOModel ContactInfo { get; set; }
    public AirtourDocumentDTOModel Document { get; set; }
    public AirtourTravelerRefNumberDTOModel TravelerRefNumber { get; set; }
    public string BirthDate { get; set; }
    public string PassengerTypeCode { get; set; }
    public string Gender { get; set; }
    public List<AirtourETicketInfosDTOModel> ETicketInfos { get; set; }
}
public class AirtourTravelerRefNumberDTOModel
{
    public string RPH { get; set; }
}
