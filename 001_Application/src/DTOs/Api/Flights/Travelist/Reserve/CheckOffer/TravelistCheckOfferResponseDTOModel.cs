/*
 * Check-offer response envelope: nullable code and status, name, message, and a data block with
 * the reservation details.
 */
namespace Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;

public class TravelistCheckOfferResponseDTOModel
{
    public int? code { get; set; }
    public int? status { get; set; }
    public string name { get; set; }
    public string message { get; set; }
    public TravelistCheckOfferResponse_DataDTOModel data { get; set; }
}
