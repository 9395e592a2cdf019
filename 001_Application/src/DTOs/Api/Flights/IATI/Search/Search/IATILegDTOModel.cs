/*
 * Holds one leg: flight number, aircraft, departure and arrival info of one shared type, timing
 * and airline data, and two baggage lists of IATIBaggageDTOModel. All four nested objects start
 * non-null, while both lists start null.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATILegDTOModel
    {
        public string? Flight_Number { get; set; }
        public string? Aircraft { get; set; }
        public IATILocationAndTimeDTOModel? Departure_Info { get; set; } = new();
        public IATILocationAndTimeDTOModel? Arrival_Info { get; set; } = new();
        public IATITimeInfoDTOModel? Time_Tnfo { get; set; } = new();
        public IATIAirlineInfoDTOModel? Airline_Info { get; set; } = new();
        public List<IATIBaggageDTOModel>? Baggages { get; set; }
        public List<IATIBaggageDTOModel>? Cabin_Baggages { get; set; }
    }
}
