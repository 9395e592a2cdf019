/*
 * Requests ticketing for the offers in offerIds under a priceDetailId, with passengers, a contact
 * and a clientReference; requestDate is a string, so its format is up to whoever fills it. Its
 * members match the make-reservation request one for one.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Issue.MakeTicket;

public class AirviaTechMakeTicketRequestDTOModel
{
    public string? languageCode { get; set; }

    public string? requestDate { get; set; }

    public string? transactionId { get; set; }

    public string? priceDetailId { get; set; }

    public List<string>? offerIds { get; set; }

    public string? clientReference { get; set; }

    public List<AirviaTechPassengerDTOModel>? passengers { get; set; }

    public AirviaTechContactDTOModel? contact { get; set; }
}
