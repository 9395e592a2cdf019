/*
 * Baggage allowance linked to a segment by SegmentId; every numeric field is nullable, so a value
 * that was never set reads as null rather than zero.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumBaggageInformationDTOModel
{
    public string SegmentId { set; get; } = null!;
    public int? Weight { set; get; }
    public int? Piece { set; get; }
    public int? BaggageType { set; get; }
    public int? UnitType { set; get; }
    public int? PassengerType { set; get; }
    public string? Description { set; get; }
}
