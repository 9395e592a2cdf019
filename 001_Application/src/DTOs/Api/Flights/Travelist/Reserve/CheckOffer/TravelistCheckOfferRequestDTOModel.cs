/*
 * Carries one buy_id string, the same field that each TravelistProductDTOModel exposes.
 */
namespace Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;

public class TravelistCheckOfferRequestDTOModel
{
    public string buy_id { get; set; }
}
