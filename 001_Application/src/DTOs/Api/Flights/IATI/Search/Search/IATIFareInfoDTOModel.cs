/*
 * Holds the class codes, cabin types, fare detail and free-seat count of one fare. Neither list
 * has an initializer, so both are null on a new instance.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIFareInfoDTOModel
    {
        public List<string> Class_Codes { get; set; }
        public List<string> Cabin_Types { get; set; }
        public IATIFareDetailDTOModel? Fare_Detail { get; set; } = new();
        public int Free_Seats { get; set; }
    }
}
