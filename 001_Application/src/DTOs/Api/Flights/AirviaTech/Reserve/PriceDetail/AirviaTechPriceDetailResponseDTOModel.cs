/*
 * Returns AirviaTech price detail for chosen offers: a priceDetailId, the priced itineraries,
 * passenger references mapping requested to priced types, applicable prices, passenger data
 * requirements, schedule changes, warnings and an expiry time, beside the usual transaction
 * metadata. Its priceDetailId has the same name and type as the field carried by the
 * make-reservation and make-ticket requests, and multiOrderBooking is held as a string, not a
 * flag.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;

/// <summary>
/// AirviaTech Price Detail Response DTO
/// </summary>
public class AirviaTechPriceDetailResponseDTOModel
{
    public string? transactionId { get; set; }

    public DateTime? requestDate { get; set; }

    public string? currencyCode { get; set; }

    public string? languageCode { get; set; }

    public bool success { get; set; }

    public List<AirviaTechMessageDTOModel>? messages { get; set; }

    public long executionTime { get; set; }

    public string? priceDetailId { get; set; }

    public string? multiOrderBooking { get; set; }

    public List<AirviaTechItineraryDTOModel>? itineraries { get; set; }

    public List<AirviaTechPassengerRefDTOModel>? passengerRefs { get; set; }

    public List<AirviaTechApplicablePriceDTOModel>? applicablePrices { get; set; }

    public List<AirviaTechPassengerRequirementDTOModel>? passengerRequirements { get; set; }

    public List<AirviaTechScheduleChangeDTOModel>? scheduleChanges { get; set; }

    public List<AirviaTechWarningDTOModel>? warnings { get; set; }

    public DateTime? expiresOn { get; set; }
}
