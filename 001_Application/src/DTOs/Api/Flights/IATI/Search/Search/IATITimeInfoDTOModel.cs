/*
 * Holds a leg timing block in the search namespace. It matches the flight-detail
 * IATITimeInfoDTOModel member for member but is a distinct type, so converting between them needs
 * field-by-field copying.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATITimeInfoDTOModel
    {
        public string Number_Of_Stops { get; set; }
        public int Leg_Duration_Time_Minute { get; set; }
        public int Wait_Time_In_Minute_Before_Next_Leg { get; set; }
        public int Flight_Time_Hour { get; set; }
        public int Flight_Time_Minute { get; set; }
        public int Layover_Time_In_Minutes { get; set; }
        public bool Day_Cross { get; set; }
    }
}
