/*
 * Wraps a reserve reply bound to the Reserve namespace's error and result types; its Result
 * carries Pnr, TktTimeLimit and passenger counts. Both nested objects start as empty instances.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardReserveResponseDTOModel
    {
        public int? StatusCode { get; set; }
        public string? Message { get; set; }
        public LeopardResponseExceptionDTOModel? ResponseException { get; set; } = new();
        public LeopardResultDTOModel? Result { get; set; } = new();

    }
}
