/*
 * Describes one ticket: issue date and PCC, carrier, ticket number, status, coupons and payment
 * type; every member may be null.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechTicketDTOModel
{
    public DateTime? issueDate { get; set; }

    public string? issuePcc { get; set; }

    public string? carrierCode { get; set; }

    public string? ticketNumber { get; set; }

    public string? status { get; set; }

    public List<AirviaTechCouponDTOModel>? coupons { get; set; }

    public string? paymentType { get; set; }
}
