/*
 * Describes one AirviaTech offer: its id, total price and fare detail, per-person fares, booking
 * and reservation flags, conversion rate, provider and grouping keys. The boolean flags are
 * non-nullable, so a missing canBook reads the same as an explicit false.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOfferDTOModel
{
    public string? offerId { get; set; }

    public AirviaTechTotalPriceDTOModel? totalPrice { get; set; }

    public AirviaTechFareDetailDTOModel? fareDetail { get; set; }

    public List<AirviaTechPersonFareDTOModel>? personFares { get; set; }

    public bool canBook { get; set; }

    public bool canReserve { get; set; }

    public bool hasCipFare { get; set; }

    public AirviaTechConversionRateDTOModel? conversionRate { get; set; }

    public AirviaTechProviderDTOModel? provider { get; set; }

    public bool packagedOffer { get; set; }

    public bool groupedOffer { get; set; }

    public bool splitItinerary { get; set; }

    public List<string>? groupKeys { get; set; }

    public List<string>? alternativeGroupKeys { get; set; }
}
