/*
 * One divided PNR record, with its division date and issuePcc.
 */
using System;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechDividedPnrDTOModel
{
    public string pnr { get; set; }
    public DateTime divisionDate { get; set; }
    public string issuePcc { get; set; }
}
