/*
 * Gives the airport, city, terminal and date of one end of a leg. Date stays a string, so no date
 * parsing happens here.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATILocationAndTimeDTOModel
    {
        public string? Airport_Code { get; set; }
        public string? Date { get; set; }
        public string? Airport_Name { get; set; }
        public string? City_Name { get; set; }
        public string? Terminal_No { get; set; }
    }
}
