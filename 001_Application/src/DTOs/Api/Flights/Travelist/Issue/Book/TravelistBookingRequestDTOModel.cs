/*
 * Travelist booking body: a reservation id, contact name, email and phone, and passengers with
 * type, gender, birth, citizenship and document data. The lower snake-case names match the wire
 * keys if they are serialized unchanged, and dates are strings.
 */
namespace Application.DTOs.Api.Flights.Travelist.Issue.Book;

public class TravelistBookingRequestDTOModel
{
    public string reservation_id { get; set; }
    public string full_name { get; set; }
    public string email { get; set; }
    public string phone { get; set; }
    public List<TravelistPassengerDTOModel> passengers { get; set; }
}

public class TravelistPassengerDTOModel
{
    public string type { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public string gender { get; set; }
    public string birth { get; set; }
    public string citizenship { get; set; }
    public string document_number { get; set; }
    public string document_expire { get; set; }
}
