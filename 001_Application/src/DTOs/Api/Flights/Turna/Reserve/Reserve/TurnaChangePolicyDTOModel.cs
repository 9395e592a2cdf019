/*
 * One change penalty with amount, currency code, optional date window, IsChangeable flag and
 * description, mirroring the Allocate model.
 */
using System;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaChangePolicyDTOModel
    {
        public decimal PenaltyAmount { get; set; }
        public string CurrencyCode { get; set; }
        public DateTime? DateTimeFrom { get; set; }
        public DateTime? DateTimeTo { get; set; }
        public bool IsChangeable { get; set; }
        public string Description { get; set; }
    }
}
