/*
 * Identifies the reservation by its numeric orderId, which is zero if never set, alongside
 * language, request date, transaction and client reference strings.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Issue.TicketReservation;

public class AirviaTechTicketReservationRequestDTOModel
{
    public string? languageCode { get; set; }

    public string? requestDate { get; set; }

    public string? transactionId { get; set; }

    public int orderId { get; set; }

    public string? clientReference { get; set; }
}
