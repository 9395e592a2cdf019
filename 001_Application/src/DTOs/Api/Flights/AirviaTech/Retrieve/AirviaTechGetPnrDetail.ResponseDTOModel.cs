/*
 * Returns the PNR detail for one orderId with transaction metadata, a success flag, messages and
 * an optional expiresOn; unlike the reservation and issue replies it carries a single pnrDetail
 * instead of an orders list.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Retrieve;


public class AirviaTechGetPnrDetailResponseDTOModel
{
    public string? transactionId { get; set; }
    public DateTime? requestDate { get; set; }
    public string? currencyCode { get; set; }
    public string? languageCode { get; set; }
    public bool success { get; set; }
    public List<AirviaTechMessageDTOModel>? messages { get; set; }
    public long executionTime { get; set; }
    public int orderId { get; set; }
    public AirviaTechPnrDetailDTOModel? pnrDetail { get; set; }
    public DateTime? expiresOn { get; set; }
}
