/*
 * Booking header: PNR, status, owner PCC, provider reference, validating carrier, split details,
 * and last-ticket and creation dates that stay null when absent.
 */
using System;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechHeaderDTOModel
{
    public string pnr { get; set; }
    public DateTime? lastTicketDate { get; set; }
    public DateTime? creationDate { get; set; }
    public string status { get; set; }
    public string ownerPcc { get; set; }
    public AirviaTechSplitPnrDetailsDTOModel splitPnrDetails { get; set; }
    public string providerReference { get; set; }
    public string validatingCarrierCode { get; set; }
}
