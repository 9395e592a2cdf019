/*
 * Empty model, a separate type from the same-named one in the Reserve namespace.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumAdditionalFieldDTOModel
{
}
