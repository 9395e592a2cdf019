/*
 * Empty model; it declares no properties.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.Order;

public class TravelistPassengersAllDTOModel
{
}
