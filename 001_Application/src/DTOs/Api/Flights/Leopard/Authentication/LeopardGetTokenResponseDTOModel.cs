/*
 * Holds a token reply: a Succeeded flag and a Data object that starts as an empty instance rather
 * than null.
 */
using Application.DTOs.Api.Flights.Leopard;

namespace Application.DTOs.Api.Flights.Leopard.Authentication
{
    public class LeopardGetTokenResponseDTOModel
    {
        public bool Succeeded { get; set; }
        public LeopardDataDTOModel? Data { get; set; } = new();
    }
}
