/*
 * Login request and response bodies whose lowercase property names serve directly as JSON keys.
 * The response nests an optional data object holding ids, a token and expire.
 */
using Newtonsoft.Json.Linq;

namespace Application.DTOs.Api.Flights.Travelist.Authentication.Login;

public class TravelistLoginRequestDTOModel
{
    public string? email { get; set; }
    public string? password { get; set; }
}

public class TravelistLoginResponseDTOModel
{
    public string? message { get; set; }
    public TravelistLoginResponse_DataDTOModel? data { get; set; }
}

public class TravelistLoginResponse_DataDTOModel
{
    public int? id { get; set; }
    public int? user_id { get; set; }
    public string? token { get; set; }
    public long? expire { get; set; }
}
