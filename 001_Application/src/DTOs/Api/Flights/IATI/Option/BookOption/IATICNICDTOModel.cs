/*
 * Holds a single CNIC number string for BookOption identity info.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATICNICDTOModel
    {
        public string No { get; set; }
    }
}
