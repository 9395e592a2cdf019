/*
 * Prices one passenger group: fare components, passengerCount, requested and priced passenger
 * types, a price, tax and fee breakdowns, and the passengerIds it covers. Both offers and PNR
 * details hold lists of these.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPersonFareDTOModel
{
    public List<AirviaTechFareComponentDTOModel>? fareComponents { get; set; }

    public int passengerCount { get; set; }

    public string? requestedPassengerType { get; set; }

    public string? pricedPassengerType { get; set; }

    public AirviaTechPriceDTOModel? price { get; set; }

    public List<AirviaTechTaxDetailDTOModel>? taxDetails { get; set; }

    public List<AirviaTechFeeDetailDTOModel>? feeDetails { get; set; }

    public List<string>? passengerIds { get; set; }
}
