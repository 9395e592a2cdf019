/*
 * Holds only the go flight of a checked ticket.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveFlightsInfoDTOModel
    {
        public Charter118RetrieveFlightDetailDTOModel? go { get; set; }
    }
}
