/*
 * Holds a search request: a list of origin, destination and date steps, passenger counts and
 * preferences. All three start null.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardFlightSearchRequestDTOModel
    {
        public List<LeopardFlightStepDTOModel>? FlightSteps { get; set; }
        public LeopardSearchedPassengerDTOModel? SearchedPassenger { get; set; }
        public LeopardFlightPreferencesDTOModel? FlightPreferences { get; set; }
    }
}
