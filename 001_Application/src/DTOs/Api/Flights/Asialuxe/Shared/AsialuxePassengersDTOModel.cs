/*
 * One passenger: type, names, birth date, gender, citizenship and document, all as strings; parent
 * is an untyped object.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Shared;

public class AsialuxePassengersDTOModel
{
    public string type { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public string birth { get; set; }
    public string gender { get; set; }
    public string citizen { get; set; }
    public string doc_num { get; set; }
    public string doc_exp { get; set; }
    public object parent { get; set; }
}
