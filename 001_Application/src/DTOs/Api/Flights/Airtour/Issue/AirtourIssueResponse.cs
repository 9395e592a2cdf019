using System;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue;

/// <summary>
/// In the issue namespace reference members are marked nullable, so any part of the reply may be
/// missing.
/// </summary>
public class AirtourAddressDTOModel
{
    public string? CountryName { get; set; }
    public string? CityName { get; set; }
}

public class AirtourAirItineraryDTOModel
{
    public List<AirtourOriginDestinationOptionsDTOModel>? OriginDestinationOptions { get; set; }
}

public class AirtourAirlineDTOModel
{
    public string? Code { get; set; }
}

public class AirtourAirportDTOModel
{
    public string? LocationCode { get; set; }
    public string? Terminal { get; set; }
}

/// <summary>
/// Every child is optional; check each level for null before reading deeper.
/// </summary>
public class AirtourAirReservationDTOModel
{
    public AirtourAirItineraryDTOModel? AirItinerary { get; set; }
    public AirtourPriceInfoDTOModel? PriceInfo { get; set; }
    public List<AirtourTravelerInfoDTOModel>? TravelerInfo { get; set; }
    public object? Ticketing { get; set; }
    public AirtourBookingReferenceIDDTOModel? BookingReferenceID { get; set; }
}

public class AirtourBookingClassAvailsDTOModel
{
    public string? ResBookDesigCode { get; set; }
    /// <summary>
    /// ResBookDesigQuantity stays a non-nullable int, so an absent value reads as zero.
    /// </summary>
    public int ResBookDesigQuantity { get; set; }
    public string? RPH { get; set; }
    public object? AvailablePTC { get; set; }
    public string? ResBookDesigCabinCode { get; set; }
    public object? FareBasis { get; set; }
}

public class AirtourBookingReferenceIDDTOModel
{
    public string? Id { get; set; }
    public int? Type { get; set; }
    /// <summary>
    /// Timelimit is nullable; a missing deadline reads as null.
    /// </summary>
    public DateTime? Timelimit { get; set; }
}

public class AirtourContactInfoDTOModel
{
    public AirtourPersonNameDTOModel? PersonName { get; set; }
    public AirtourMobileDTOModel? Mobile { get; set; }
    public string? Email { get; set; }
    public AirtourAddressDTOModel? Address { get; set; }
}

public class AirtourDocumentDTOModel
{
    public string? DocType { get; set; }
    public string? DocID { get; set; }
    public string? DocIssueCountry { get; set; }
    public string? ExpireDate { get; set; }
    public string? Nationality { get; set; }
}

public class AirtourEquipmentDTOModel
{
    public string? AirEquipType { get; set; }
}

/// <summary>
/// Error details; DuplicateReference is kept as an untyped object.
/// </summary>
public class AirtourErrorDTOModel
{
    public string? Code { get; set; }
    public string? Message { get; set; }
    public object? DuplicateReference { get; set; }
}
