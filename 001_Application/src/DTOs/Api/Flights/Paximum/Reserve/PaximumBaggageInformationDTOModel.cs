/*
 * Reserve-side copy of the search baggage shape: segment id, weight or pieces, and integer
 * baggage, unit and passenger type codes.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumBaggageInformationDTOModel
    {
        public string? SegmentId { get; set; }
        /// <summary>
        /// Weight and Piece may each be null.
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
