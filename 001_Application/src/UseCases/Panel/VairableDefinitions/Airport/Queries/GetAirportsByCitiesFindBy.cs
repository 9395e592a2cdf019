/*
 * Id is 0, so the default lookup is by Id.
 */
namespace Application.UseCases.Panel.VairableDefinitions.Airport.Queries;

public enum GetAirportsByCitiesFindBy
{
    Id,
    Code
}
