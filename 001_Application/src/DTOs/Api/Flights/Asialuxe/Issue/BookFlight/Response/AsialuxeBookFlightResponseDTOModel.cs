/*
 * Booking response: base error and message plus data with the order id, PNR, prices, status codes,
 * contact fields, segment groups and passengers. AsialuxeFlightOrderResponseDTOModel reuses this
 * data type.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;

public class AsialuxeBookFlightResponseDTOModel : AsialuxeBaseResponseDTOModel
{
    public AsialuxeBookFlightResponse_DataDTOModel data { get; set; }
}


public class AsialuxeBookFlightResponse_DataDTOModel
{
    public int id { get; set; }
    public string pnr { get; set; }
    /// <summary>
    /// price_uzs is nullable while price_usd is not, so a missing USD price reads as zero.
    /// </summary>
    public decimal? price_uzs { get; set; }
    public decimal price_usd { get; set; }
    public int status { get; set; }
    public int status_pay { get; set; }
    public string email { get; set; }
    public string phone { get; set; }
    public int is_nasiya { get; set; }
    public string full_name { get; set; }
    public List<List<AsialuxeSegmentsDTOModel>> segments { get; set; }
    public List<AsialuxePassengersDTOModel> passengers { get; set; }
}
