/*
 * Order lookup input: a non-nullable long id and an include string.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.Order;

public class TravelistOrderRequestDTOModel
{
    public long id { get; set; }
    public string include { get; set; }
}
