/*
 * A passport entry for BookOption, with End_Date kept as an unparsed string.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIPassportDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string End_Date { get; set; }
        public string No { get; set; }
    }
}
