/*
 * Base for responses; error is nullable, so its absence differs from zero.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Shared;

public class AsialuxeBaseResponseDTOModel
{
    public int? error { get; set; }
        public string message { get; set; }
}
