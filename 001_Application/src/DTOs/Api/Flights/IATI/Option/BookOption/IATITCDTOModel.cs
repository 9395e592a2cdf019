/*
 * A TC identity entry for BookOption: a number and a Hes_Code.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATITCDTOModel
    {
        public string No { get; set; }
        public string Hes_Code { get; set; }
    }
}
