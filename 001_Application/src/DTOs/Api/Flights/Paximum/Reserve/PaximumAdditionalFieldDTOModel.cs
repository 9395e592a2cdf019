/*
 * Empty model with no properties in the Paximum reserve namespace.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve;

public class PaximumAdditionalFieldDTOModel
{
}
