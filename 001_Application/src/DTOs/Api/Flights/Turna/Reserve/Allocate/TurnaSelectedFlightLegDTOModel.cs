/*
 * Identifies a chosen flight leg by a string id and a string reference id.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaSelectedFlightLegDTOModel
    {
        public string? Id { get; set; }
        public string? ReferenceId { get; set; }
    }
}
