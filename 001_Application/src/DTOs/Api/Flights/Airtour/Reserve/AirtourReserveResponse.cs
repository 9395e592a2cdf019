/*
 * Models the reservation exchange as plain auto-properties with no behavior. A book request
 * carries POS credentials, the itinerary, pricing and travelers, and a book response wraps an
 * AirReservation with Success, Message and an optional Error; cancel request and response types
 * sit alongside. The itinerary nests options, then segments, then booking classes, and pricing
 * splits into itinerary totals and per-passenger-type breakdowns with taxes. No property has an
 * initializer, so lists and nested objects stay null until assigned. The class names repeat in the
 * Issue and Retrieve namespaces, so the namespace import decides which shape is used.
 */
using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Reserve;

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

public class AirtourAirportDTOModel
{
    public string LocationCode { get; set; }
}

/// <summary>
/// The reservation returned inside a book response. BookingReferenceID uses the
/// AirtourBookingReferenceIDTOModel type declared in this namespace, and Ticketing is typed object,
/// so its content is only known at runtime.
/// </summary>
public class AirtourAirReservationDTOModel
{
    public AirtourAirItineraryDTOModel AirItinerary { get; set; }
    public AirtourPriceInfoDTOModel PriceInfo { get; set; }
    public List<AirtourTravelerInfoDTOModel> TravelerInfo { get; set; }
    public object? Ticketing { get; set; }
    public AirtourBookingReferenceIDTOModel BookingReferenceID { get; set; }
}

/// <summary>
/// One bookable class on a segment. ResBookDesigQuantity is a non-nullable int, so it reads 0 when
/// never set, which cannot be told apart from an explicit zero; AvailablePTC and FareBasis are
/// untyped objects.
/// </summary>
public class AirtourBookingClassAvailsDTOModel
{
    public string ResBookDesigCode { get; set; }
    public int ResBookDesigQuantity { get; set; }
    public string RPH { get; set; }
    public object? AvailablePTC { get; set; }
    public string ResBookDesigCabinCode { get; set; }
    public object? FareBasis { get; set; }
}

public class AirtourBookingReferenceIDTOModel
{
    public string Id { get; set; }
    public int? Type { get; set; }
    public DateTime? Timelimit { get; set; }
}

/// <summary>
/// Cancellation input: POS credentials, the PNR and a coupon number. CouponNumber and ZeroPenalty
/// are value types, so an unfilled request holds 0 and false rather than null.
/// </summary>
public class AirtourCancelRequestDTOModel
{
    public AirtourPOSDTOModel POS { get; set; }
    public string PNR { get; set; }
    public int CouponNumber { get; set; }
    public bool ZeroPenalty { get; set; }
}

/// <summary>
/// Cancellation result. CancellationDate is kept as a string, so any date parsing and format
/// checking is left to the code that reads it; Success is a plain bool kept apart from StatusCode
/// and StatusMessage.
/// </summary>
public class AirtourCancelResponseDTOModel
{
    public string CancellationDate { get; set; }
    public string PNR { get; set; }
    public string StatusCode { get; set; }
    public string StatusMessage { get; set; }
    public string Message { get; set; }
    public bool Success { get; set; }
    public string TicketNumber { get; set; }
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

public class AirtourFareBasisCodeDTOModel
{
    public string FareBasisCode { get; set; }
}

/// <summary>
/// A money value. Amount is a decimal and DecimalPlaces a separate int; nothing in this class
/// applies one to the other, so code that formats or rounds Amount has to read DecimalPlaces
/// itself.
/// </summary>
public class AirtourFareDTOModel
{
    public decimal Amount { get; set; }
    public string CurrencyCode { get; set; }
    public int DecimalPlaces { get; set; }
}

public class AirtourFlightBookRequestDTOModel
{
    public AirtourPOSDTOModel POS { get; set; }
    public AirtourAirItineraryDTOModel AirItinerary { get; set; }
    public AirtourPriceInfoDTOModel PriceInfo { get; set; }
    public List<AirtourTravelerInfoDTOModel> TravelerInfo { get; set; }
}

/// <summary>
/// Book result. Error, Version and PriceChange are nullable, so a null PriceChange means no value
/// was supplied rather than false.
/// </summary>
public class AirtourFlightBookResponseDTOModel
{
    public AirtourAirReservationDTOModel AirReservation { get; set; }
    public bool Success { get; set; }
    public string Message { get; set; }
    public AirtourErrorDTOModel? Error { get; set; }
    public int? Version { get; set; }
    public bool? PriceChange { get; set; }
}

/// <summary>
/// One flight leg. Departure and arrival are held both as combined date-time strings and as
/// separate date and time strings; no code here keeps the pairs consistent.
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
/// Fees is a nullable int while the fare amounts are decimal, so a fee with a fractional part
/// cannot be stored here.
/// </summary>
public class AirtourPassengerFareDTOModel
{
    public AirtourFareDTOModel BaseFare { get; set; }
    public AirtourTaxesDTOModel Taxes { get; set; }
    public int? Fees { get; set; }
    public AirtourFareDTOModel TotalFare { get; set; }
}

public class AirtourPassengerTypeQuantityDTOModel
{
    public string Code { get; set; }
    public int Quantity { get; set; }
}

public class AirtourPersonNameDTOModel
{
    public string GivenName { get; set; }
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

public class AirtourTaxDTOModel
{
    public string Name { get; set; }
    public decimal Amount { get; set; }
}

public class AirtourTaxesDTOModel
{
    public List<AirtourTaxDTOModel> Tax { get; set; }
}

public class AirtourTelephoneDTOModel
{
    public string AreaCityCode { get; set; }
    public string CountryAccessCode { get; set; }
    public string PhoneNumber { get; set; }
}

/// <summary>
/// One traveler. Telephone and ContactInfo.Mobile are distinct types with differently named fields
/// (AreaCityCode and CountryAccessCode versus AreaCode and CountryCode), so mapping between them
/// must be done field by field.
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
}

public class AirtourTravelerRefNumberDTOModel
{
    public string RPH { get; set; }
}
