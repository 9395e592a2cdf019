/*
 * Carries an AirviaTech issue reply: transaction metadata, a success flag and messages,
 * executionTime as long, and a list of orders each pairing an orderId with PNR detail;
 * firstOrderId stays null when not supplied.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;

/// <summary>
/// DTO for AirviaTech Issue Response
/// </summary>
public class AirviaTechIssueResponseDTOModel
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
