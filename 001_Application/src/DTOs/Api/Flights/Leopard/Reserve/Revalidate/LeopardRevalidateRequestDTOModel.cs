/*
 * Holds a request with a search key and a LeoRefrenceID, both strings.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardRevalidateRequestDTOModel
    {
        public string? SearchKey { get; set; }
        public string? LeoRefrenceID { get; set; }
    }
}
