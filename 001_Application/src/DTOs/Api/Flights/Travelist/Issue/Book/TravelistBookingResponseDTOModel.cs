/*
 * Booking response envelope: nullable status and code, name, message, and a data block describing
 * the created booking.
 */
using System.Reflection.PortableExecutable;

namespace Application.DTOs.Api.Flights.Travelist.Issue.Book;

public class TravelistBookingResponseDTOModel
{
    public int? status { get; set; }
    public string name { get; set; }
    public int? code { get; set; }
    public string message { get; set; }
    public TravelistBookingResponse_DataDTOModel data { get; set; }
}
