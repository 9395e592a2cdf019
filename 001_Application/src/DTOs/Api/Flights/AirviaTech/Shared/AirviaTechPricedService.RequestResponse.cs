/*
 * Describes one priced extra service for a passenger and segment: ids, type, name and description,
 * with baggage or seat details and its price. segmentNumber is nullable here, unlike the int on
 * PNR segments.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPricedServiceDTOModel
{
    public string? serviceId { get; set; }

    public string? passengerId { get; set; }

    public string? passengerType { get; set; }

    public string? serviceType { get; set; }

    public string? serviceName { get; set; }

    public string? serviceDesc { get; set; }

    public int? segmentNumber { get; set; }

    public AirviaTechBaggageInformationDTOModel? baggageInformation { get; set; }

    public AirviaTechSeatInformationDTOModel? seatInformation { get; set; }

    public AirviaTechPriceDTOModel? price { get; set; }
}
