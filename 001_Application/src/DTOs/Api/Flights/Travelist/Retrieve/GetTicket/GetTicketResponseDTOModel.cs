/*
 * Declares no members, so deserializing a body into it keeps no data.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.GetTicket;

public class GetTicketResponseDTOModel
{
}
