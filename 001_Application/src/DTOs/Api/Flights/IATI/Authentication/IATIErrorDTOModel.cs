/*
 * The error block of an IATI token response, with code, description and details all as strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Authentication
{
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
}
