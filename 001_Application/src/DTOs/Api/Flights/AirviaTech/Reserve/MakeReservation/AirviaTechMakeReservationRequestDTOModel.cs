/*
 * Requests a reservation for the offers in offerIds under a priceDetailId, listing passengers and
 * a contact; it has the same member names and types as AirviaTechMakeTicketRequestDTOModel.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;

public class AirviaTechMakeReservationRequestDTOModel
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
