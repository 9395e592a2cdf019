/*
 * One option entry: an order id, a validating carrier, a last ticketing date kept as a string, and
 * an optional list of vendor remarks.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIOptionDTOModel
    {
        public string Last_Ticketing_Date { get; set; }
        public int Order_Id { get; set; }
        public string Validating_Carrier { get; set; }
        public List<string>? Vendor_Remarks { get; set; }
    }
}
