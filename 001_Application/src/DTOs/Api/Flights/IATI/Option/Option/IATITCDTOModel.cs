/*
 * A TC identity entry for options: a number and a Hes_Code.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATITCDTOModel
    {
        public string No { get; set; }
        public string Hes_Code { get; set; }
    }
}
