namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    /// <summary>
    /// Fare basis code of a booked class.
    /// </summary>
    public class AirtourBookingClassAvailsDTOModel
    {
        public string FareBasisCode { get; set; }
    }
}
