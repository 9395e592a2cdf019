/*
 * One cancellation penalty: amount and currency code, an optional from/to date window, a
 * refundable flag and a description, as in the Allocate model.
 */
using System;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaCancellationPolicyDTOModel
    {
        public decimal PenaltyAmount { get; set; }
        public string CurrencyCode { get; set; }
        public DateTime? DateTimeFrom { get; set; }
        public DateTime? DateTimeTo { get; set; }
        public bool IsRefundable { get; set; }
        public string Description { get; set; }
    }
}
