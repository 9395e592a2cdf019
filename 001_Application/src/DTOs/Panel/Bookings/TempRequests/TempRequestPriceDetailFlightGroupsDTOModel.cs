/*
 * Groups the adult, child and infant fares of one flight group. Any of them may be null, because
 * none is required.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPriceDetailFlightGroupsDTOModel
{
    public TempRequestPriceDetailFlightGroupPersonFaresDTOModel AdultPersonFare { get; set; }
    public TempRequestPriceDetailFlightGroupPersonFaresDTOModel ChildPersonFare { get; set; }
    public TempRequestPriceDetailFlightGroupPersonFaresDTOModel InfantPersonFare { get; set; }
}
