/*
 * Holds a single token string and nothing else.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.GetTicket;

public class GetTicketRequestDTOModel
{
    public string token { get; set; }
}
