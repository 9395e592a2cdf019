/*
 * Wraps the AirEquipType string that a flight segment's Equipment property carries.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourEquipmentDTOModel
{
    public string AirEquipType { get; set; }
}
