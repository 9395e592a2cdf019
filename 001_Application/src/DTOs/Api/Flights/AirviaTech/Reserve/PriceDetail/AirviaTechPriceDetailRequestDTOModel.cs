/*
 * Asks for price detail on the given offerIds; requestNewPriceIfUnavailable is false when not set.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;

public class AirviaTechPriceDetailRequestDTOModel
{
    public string? languageCode { get; set; }

    public string? transactionId { get; set; }

    public List<string>? offerIds { get; set; }

    public bool requestNewPriceIfUnavailable { get; set; }
}
