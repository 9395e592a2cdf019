/*
 * Credentials for listing active routes. FetchSupplierWebserviceFlights is false unless the caller
 * sets it.
 */
namespace Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Request;

public class SepehrActiveRouteRequestDTOModel
{
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public bool FetchSupplierWebserviceFlights { set; get; } = false;
}
