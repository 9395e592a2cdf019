/*
 * One flight segment: its number, class, airline, both ends, duration and the list of baggage
 * allowances.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumSegmentDTOModel
{
    public string Id { set; get; } = null!;
    public string FlightNo { set; get; } = null!;
    public string PnlName { set; get; } = null!;
    public PaximumFlightClassDTOModel FlightClass { set; get; } = null!;
    public PaximumAirlineDTOModel Airline { set; get; } = null!;
    public PaximumDepartureArrivalDTOModel Departure { set; get; } = null!;
    public PaximumDepartureArrivalDTOModel Arrival { set; get; } = null!;
    /// <summary>
    /// Unlike the nullable Duration on the flight info, this Duration is a non-nullable int, so an
    /// unset value reads as 0.
    /// </summary>
    public int Duration { set; get; }
    public List<PaximumBaggageInformationDTOModel> BaggageInformations { set; get; } = null!;
}
