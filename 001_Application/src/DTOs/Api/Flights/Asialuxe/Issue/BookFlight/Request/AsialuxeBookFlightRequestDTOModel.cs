/*
 * Booking request tied to a reservation_id, with contact phone, email and full name plus the
 * passenger list.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;

public class AsialuxeBookFlightRequestDTOModel
{
    public string reservation_id { get; set; }
    public string phone { get; set; }
    public string email { get; set; }
    public string full_name { get; set; }
    public List<AsialuxePassengersDTOModel> passengers { get; set; }
}
