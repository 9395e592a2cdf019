/*
 * Holds a reserve request: a search key, a LeoRefrenceID and a TravelerInfo object that starts
 * non-null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardReserveRequestDTOModel
    {
        public string? SearchKey { get; set; }
        public string? LeoRefrenceID { get; set; }
        public LeopardTravelerInfoDTOModel TravelerInfo { get; set; } = new();
    }
}
