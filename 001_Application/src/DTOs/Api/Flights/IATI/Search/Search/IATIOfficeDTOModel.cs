/*
 * Holds the office id and name of a flight; Office_Id starts at 0.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIOfficeDTOModel
    {
        public int Office_Id { get; set; }
        public string? Office_Name { get; set; }
    }
}
