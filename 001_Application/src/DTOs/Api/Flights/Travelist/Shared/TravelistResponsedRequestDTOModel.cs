/*
 * Search criteria as echoed back in responses. It has the same fields as the search request, but
 * the passenger counts are nullable, and it adds an int? searching value.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistResponsedRequestDTOModel
{
    public List<TravelistDirectionDTOModel> directions { get; set; }
    public int? adult_qnt { get; set; }
    public int? child_qnt { get; set; }
    public int? infant_qnt { get; set; }
    public string @class { get; set; }
    public string currency { get; set; }
    public int? searching { get; set; }
}
