/*
 * Describes a fare brand with carrier, ids, names, texts and optional services.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechBrandDTOModel
{
    public string brandReferenceId { get; set; }
    public string carrierCode { get; set; }
    public string brandId { get; set; }
    public string brandName { get; set; }
    public string title { get; set; }
    public List<brandText> brandTexts { get; set; }
    public List<AirviaTechOptionalServiceDTOModel> optionalServices { get; set; }
}

/// <summary>
/// brandText holds one line of brand text; it has the same shape as AirviaTechBrandTextDTOModel but
/// is a separate type.
/// </summary>
public class brandText
{
    public string text { get; set; }
}
