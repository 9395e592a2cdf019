/*
 * One service booked for a traveller, with its type codes, price and ticket number; the int fields
 * default to 0 when unset.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumTravellerServiceDTOModel
{
    public string Id { set; get; } = null!;
    public int Type { set; get; }
    public int PassengerType { set; get; }
    public PaximumPriceDTOModel Price { set; get; } = null!;
    public string TicketNo { set; get; } = null!;
}
