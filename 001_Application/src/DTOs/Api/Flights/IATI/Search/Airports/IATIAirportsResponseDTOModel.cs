/*
 * Models an airport-list request and reply. The request carries a language code. The reply is an
 * envelope of audit, error and a result describing one airport with its city, country and
 * coordinates.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Airports
{
    public class IATIAirportsRequestDTOModel
    {
        public string Language_Code { get; set; }
    }
    public class IATIAirportsResponsesDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
    /// <summary>
    /// Latitude and Longitude are doubles that read as 0 when unset. That is also a real point,
    /// where the equator meets the prime meridian.
    /// </summary>
    public class IATIResultDTOModel
    {
        public string Iata_Code { get; set; }
        public string Name { get; set; }
        public string City_Code { get; set; }
        public string City_Name { get; set; }
        public string Country_Name { get; set; }
        public string Country_Code { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
