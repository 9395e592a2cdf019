/*
 * Holds a single double named asia under the offer's loading field.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Shared;

public class AsialuxeLoadingDTOModel
{
    public double asia { get; set; }
}
