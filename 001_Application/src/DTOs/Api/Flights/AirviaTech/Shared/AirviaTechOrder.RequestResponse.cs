/*
 * Links a numeric orderId to its PNR detail, which may be null.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOrderDTOModel
{
    public int orderId { get; set; }

    public AirviaTechPnrDetailDTOModel? pnrDetail { get; set; }
}
