/*
 * Booking class availability for a segment: fare basis code, booking designator code with its
 * quantity, and cabin code, plus loosely typed extras held as object.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourBookingClassAvailsDTOModel
    {
        public string FareBasisCode { get; set; }
        public string? ResBookDesigCode { get; set; }
        public int ResBookDesigQuantity { get; set; }
        public string? RPH { get; set; }
        public object? AvailablePTC { get; set; }
        public string? ResBookDesigCabinCode { get; set; }
        public object? FareBasis { get; set; }
    }
}
