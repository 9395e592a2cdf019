/*
 * Same five string fields as TravelistArrivalDTOModel, for the departure side.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistDepartureDTOModel
{
    public string code { get; set; }
    public string name { get; set; }
    public string city { get; set; }
    public string date { get; set; }
    public string terminal { get; set; }
}
