/*
 * Holds passport country, number and expiry date, all strings, so no date parsing happens here.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardPassportDTOModel
    {
        public string? Country { get; set; }
        public string? PassportNumber { get; set; }
        public string? ExpiryDate { get; set; }
    }
}
