/*
 * Holds one passenger type's decimal base and total fare, a tax list that starts null, and a
 * currency.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardPassengerFareDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal TotalFare { get; set; }
        public List<LeopardTaxDTOModel>? Taxes { get; set; }
        public string? Currency { get; set; }
    }
}
