/*
 * A passport entry for options, with End_Date kept as an unparsed string.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIPassportDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string End_Date { get; set; }
        public string No { get; set; }
    }
}
