/*
 * Cabin class for one segment. SegmentId is the only non-nullable string, and Type is a plain int
 * rather than an enum.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve
{
    public class PaximumFlightClassDTOModel
    {
        /// <summary>
        /// Economy = 0, PremiumEconomy = 1, Business = 2, First = 3, Other = 4
        /// </summary>
        public int Type { get; set; }
        public string SegmentId { get; set; }
        public string? Name { get; set; }
        public string? Id { get; set; }
        public string? Code { get; set; }
    }
}
