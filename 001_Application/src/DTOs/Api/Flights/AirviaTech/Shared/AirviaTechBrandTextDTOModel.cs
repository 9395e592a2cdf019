/*
 * Holds one text line listed under a brand detail's brandTexts.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechBrandTextDTOModel
{
    public string text { get; set; }
}
