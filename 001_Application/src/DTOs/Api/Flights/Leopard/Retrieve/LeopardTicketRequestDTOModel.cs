/*
 * Holds a request that carries only a LeoRefrenceID string.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTicketRequestDTOModel
    {
        public string? LeoRefrenceID { get; set; }
    }
}
