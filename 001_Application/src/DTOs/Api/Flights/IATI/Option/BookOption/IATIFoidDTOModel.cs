/*
 * A Foid identity entry for BookOption: a citizenship country and a number.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIFoidDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string No { get; set; }
    }
}
