/*
 * Envelope for a Charter118 login reply: a result flag, message, note, execution time and the
 * token data.
 */
namespace Application.DTOs.Api.Flights.Charter118.Authentication.Response
{
    public class Charter118LoginResponseDTOModel
    {
        public bool Result { get; set; }
        public string? Message { get; set; }
        public Charter118Login_DataResponseDTOModel? Data { get; set; }
        public string? Note { get; set; }
        public string? ExecutionTime { get; set; }
    }
}
