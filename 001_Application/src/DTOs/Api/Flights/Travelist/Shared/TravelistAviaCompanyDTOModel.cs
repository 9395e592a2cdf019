/*
 * Airline descriptor with name, code, logo, logo_mini and marketing_name strings; offers and
 * segments both embed it.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistAviaCompanyDTOModel
{
    public string name { get; set; }
    public string code { get; set; }
    public string logo { get; set; }
    public string logo_mini { get; set; }
    public string marketing_name { get; set; }
}
