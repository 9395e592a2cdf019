/*
 * Extends the envelope with a string status, plus int min_price, max_price and count. The class
 * constraint on T is repeated because the base class requires it.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared.Base;

public class TravelistGetOfferBaseDTOModel<T> : TravelistBaseDTOModel<T> where T : class
{
    public string status { get; set; }
    public int min_price { get; set; }
    public int max_price { get; set; }
    public int count { get; set; }
}
