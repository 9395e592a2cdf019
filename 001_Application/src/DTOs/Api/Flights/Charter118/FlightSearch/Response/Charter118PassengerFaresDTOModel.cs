/*
 * Groups the adult, child and infant fare breakdowns for one flight; any of them may be null.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118PassengerFaresDTOModel
    {
        public Charter118FareDetailsDTOModel? adult { get; set; }
        public Charter118FareDetailsDTOModel? child { get; set; }
        public Charter118FareDetailsDTOModel? infant { get; set; }
    }
}
