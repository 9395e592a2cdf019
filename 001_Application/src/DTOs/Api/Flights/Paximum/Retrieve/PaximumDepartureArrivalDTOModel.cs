/*
 * One end of a flight leg. The airport is required, while country and city may be null; Date is
 * non-nullable, so an unset date reads as DateTime.MinValue.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumDepartureArrivalDTOModel
{
    public PaximumCountryDTOMdel? Country { set; get; }
    public PaximumCityDTOMdel? City { set; get; }
    public PaximumAirportDTOMdel Airport { set; get; } = null!;
    public DateTime Date { set; get; }
}
