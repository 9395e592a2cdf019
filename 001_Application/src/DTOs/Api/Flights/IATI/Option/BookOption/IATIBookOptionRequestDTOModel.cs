/*
 * An empty class with no properties, so any instance serializes to an empty JSON object.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIBookOptionRequestDTOModel
    {


    }
}
