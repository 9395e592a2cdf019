/*
 * Requests PNR detail for one orderId, zero when unset, with optional language, request date and
 * transaction strings.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Retrieve;

/// <summary>
/// Retrieve PNR Detail DTO
/// </summary>
public class AirviaTechGetPnrDetailRequestDTOModel
{
    public string? languageCode { get; set; }
    public string? requestDate { get; set; }
    public string? transactionId { get; set; }
    public int orderId { get; set; }
}
