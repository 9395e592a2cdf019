/*
 * Holds the AirviaTech reply to a reservation request: transaction metadata, a success flag and
 * messages, the orders with their PNR details and an optional firstOrderId; its members match
 * AirviaTechIssueResponseDTOModel one for one.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;

/// <summary>
/// DTO for AirviaTech Make Reservation Response
/// </summary>
public class AirviaTechMakeReservationResponseDTOModel
{
    public string? transactionId { get; set; }

    public DateTime? requestDate { get; set; }

    public string? currencyCode { get; set; }

    public string? languageCode { get; set; }

    public bool success { get; set; }

    public List<AirviaTechMessageDTOModel>? messages { get; set; }

    public long executionTime { get; set; }

    public List<AirviaTechOrderDTOModel>? orders { get; set; }

    public int? firstOrderId { get; set; }
}
