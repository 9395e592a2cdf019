/*
 * Breaks one passenger fare into fare, fee, tax and extra, each held as a long.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118FareDetailsDTOModel
    {
        public long fare { get; set; }
        public long fee { get; set; }
        public long tax { get; set; }
        public long extra { get; set; }
    }
}
