/*
 * Fare-level terms for an offer: last ticketing time, notes, refund and exchange rules, fare
 * indicator, validating carrier, owner PCC, and corporate and promotion codes.
 */
using System.Collections.Generic;
using System;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared
{
    public class AirviaTechFareDetailDTOModel
    {
        /// <summary>
        /// Nullable, so a missing deadline stays null instead of reading as DateTime.MinValue.
        /// </summary>
        public DateTime? lastTicketDateTime { get; set; }
        public List<string> fareNotes { get; set; }
        public AirviaTechRefundDTOModel refund { get; set; }
        public AirviaTechExchangeDTOModel exchange { get; set; }
        public string fareIndicatorType { get; set; }
        public string validatingCarrierCode { get; set; }
        public string ownerPcc { get; set; }
        public string corporateCode { get; set; }
        public string promotionCode { get; set; }
    }
}
