/*
 * Describes one booking class by designator code, quantity, cabin code and RPH; AvailablePTC and
 * FareBasis are typed object, so their runtime shape must be checked before use.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourBookingClassAvailsDTOModel
{
    public string ResBookDesigCode { get; set; }

    public int ResBookDesigQuantity { get; set; }

    public string RPH { get; set; }

    public object AvailablePTC { get; set; }

    public string ResBookDesigCabinCode { get; set; }

    public object FareBasis { get; set; }
}
