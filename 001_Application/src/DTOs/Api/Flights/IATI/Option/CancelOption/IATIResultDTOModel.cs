/*
 * The cancel-option result: a Cancelled flag and a description.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.CancelOption
{
    public class IATIResultDTOModel
    {
        public bool Cancelled { get; set; }
        public string Description { get; set; }
    }
}
