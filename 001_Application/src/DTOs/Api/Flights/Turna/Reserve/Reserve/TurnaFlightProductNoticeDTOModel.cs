/*
 * Notice flags, all nullable here, so an absent flag reads null instead of the false that the
 * Allocate model's plain bools give.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaFlightProductNoticeDTOModel
    {
        public bool? ShowVisaNotice { get; set; }
        public bool? ShowDepartureMidnightFlightNotice { get; set; }
        public bool? ShowReturnMidnightFlightNotice { get; set; }
        public bool? ShowCancellationAssuranceIsNotOfferedNotice { get; set; }
    }
}
