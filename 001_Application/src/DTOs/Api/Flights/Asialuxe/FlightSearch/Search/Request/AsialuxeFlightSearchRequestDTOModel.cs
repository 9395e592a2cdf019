/*
 * Search request: passenger counts, cabin, onlyCharter as an integer flag, currency, and the
 * directions list with departure code, arrival code and date per leg.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;

public class AsialuxeFlightSearchRequestDTOModel
{
    public int adult { get; set; }
    public int child { get; set; }
    public int infant { get; set; }
    public string cabin { get; set; }
    public int onlyCharter { get; set; }
    public string currency { get; set; }
    public List<AsialuxeDirectionsDTOModel> directions { get; set; }
}
