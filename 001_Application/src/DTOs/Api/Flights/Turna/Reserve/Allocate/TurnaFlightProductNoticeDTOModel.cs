/*
 * Holds flags for which notices to show. The first three are plain bools that read false when
 * unset, while the cancellation-assurance flag is nullable.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaFlightProductNoticeDTOModel
    {
        public bool ShowVisaNotice { get; set; }
        public bool ShowDepartureMidnightFlightNotice { get; set; }
        public bool ShowReturnMidnightFlightNotice { get; set; }
        public bool? ShowCancellationAssuranceIsNotOfferedNotice { get; set; }
    }
}
