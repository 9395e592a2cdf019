/*
 * Gathers a booked PNR: header and provider, passengers with their tickets, segments, person
 * fares, priced services, remarks, conversion rate and total price, plus phone, email,
 * receivedFrom and endorsement. The order, issue and get-PNR replies all reach booking data
 * through this type, so a change here affects each of them.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPnrDetailDTOModel
{
    public AirviaTechHeaderDTOModel? header { get; set; }

    public AirviaTechProviderDTOModel? provider { get; set; }

    public List<AirviaTechPnrPassengerDTOModel>? passengers { get; set; }

    public List<AirviaTechPnrSegmentDTOModel>? segments { get; set; }

    public List<AirviaTechPersonFareDTOModel>? personFares { get; set; }

    public List<AirviaTechPricedServiceDTOModel>? pricedServices { get; set; }

    public List<string>? remarks { get; set; }

    public AirviaTechConversionRateDTOModel? conversionRate { get; set; }

    public AirviaTechTotalPriceDTOModel? totalPrice { get; set; }

    public AirviaTechPhoneDTOModel? phone { get; set; }

    public string? email { get; set; }

    public string? receivedFrom { get; set; }

    public string? endorsement { get; set; }
}
