namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

/// <summary>
/// This is shared by the search and checkout segment details.
/// </summary>
public class TurnaAircraftDTOModel
{
    // Uçağın minimum koltuk genişliği
    public int MinSeatWidth { get; set; }

    // Uçağın maksimum koltuk genişliği
    public int MaxSeatWidth { get; set; }

    // Uçak modelinin adı
    public string Name { get; set; }

    // Uçak gövde tipi (örneğin: dar, geniş)
    public string BodyType { get; set; }
}
