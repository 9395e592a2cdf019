/*
 * Baggage allowance for one segment, by weight or pieces, with integer codes for baggage type,
 * unit and passenger type.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumBaggageInformationDTOModel
    {
        public string? SegmentId { get; set; }
        /// <summary>
        /// Both may be null when not supplied.
        /// </summary>
        public int? Weight { get; set; }
        public int? Piece { get; set; }
        /// <summary>
        /// NotSelected = 0,Piece = 1,Weight = 2,Gram = 3,Pound = 4,Kilogram = 5
        /// </summary>
        public int? BaggageType { get; set; }
        public int? UnitType { get; set; }
        public int? PassengerType { get; set; }
        public string? Description { get; set; }
    }
}
