/*
 * The package choice sent for a passenger: its id, code, selected flag, price and base price.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaRequestFlightPackageDTOModel
    {
        public string PackageId { get; set; }
        public string PackageCode { get; set; }
        public bool IsSelected { get; set; }
        public decimal Price { get; set; }
        public decimal BasePrice { get; set; }
    }
}
