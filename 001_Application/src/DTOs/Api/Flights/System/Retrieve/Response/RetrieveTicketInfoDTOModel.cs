/*
 * Ticket retrieval outcome: a success flag, reservation and reference, message code and text, a
 * price with nullable PriceChanged, and a list of retrieved tickets.
 */
namespace Application.DTOs.Api.Flights.System.Retrieve.Response;

public class RetrieveTicketInfoDTOModel
{
    public bool IsSuccess { get; set; }
    public string ReservationID { get; set; }
    public string Reference { get; set; }
    public string MessageCode { get; set; }
    public string MessageText { get; set; }
    public bool? PriceChanged { get; set; }
    public decimal TotalPrice { get; set; }
    public string Currency { get; set; }
    public List<RetrievedTicketDTOModel> Tickets { get; set; }
}
