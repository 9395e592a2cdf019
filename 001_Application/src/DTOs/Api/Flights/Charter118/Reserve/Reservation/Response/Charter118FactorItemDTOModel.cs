/*
 * One invoice line: a title, a long value and an int currency.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118FactorItemDTOModel
    {
        public int currency { get; set; }
        public string? title { get; set; }
        public long value { get; set; }
    }
}
