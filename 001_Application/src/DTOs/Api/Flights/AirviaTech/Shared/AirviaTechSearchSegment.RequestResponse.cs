/*
 * Defines one search segment by departure date, origin and destination; departureDate is a
 * non-nullable DateTime.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechSearchSegmentDTOModel
{
    public DateTime departureDate { get; set; }

    public AirviaTechOriginDTOModel? origin { get; set; }

    public AirviaTechDestinationDTOModel? destination { get; set; }
}
