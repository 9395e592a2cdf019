/*
 * Holds the reserve call's result in one shape. It has status and success flags, basket id,
 * payment amounts, notices, special notes, route legs, products and passengers, together with the
 * error fields Name, Message, Type, ShowDetails and InnerErrors.
 */
using System;
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaReserveResponseDTOModel
    {
        /// <summary>
        /// Every number and flag here is nullable, so a missing value reads null rather than 0 or
        /// false.
        /// </summary>
        public int? StatusCode { get; set; }
        public bool? Successful { get; set; }
        public int? BasketId { get; set; }
        public decimal? TotalPaymentAmountBeforeBooking { get; set; }
        public decimal? TotalPaymentAmountAfterBooking { get; set; }
        public decimal? RemainingPaymentChargeAmount { get; set; }
        public string CustomerCurrency { get; set; }
        public bool? IsPriceChanged { get; set; }
        public bool? IsReservationCanceled { get; set; }
        public TurnaFlightProductNoticeDTOModel FlightProductNotices { get; set; }
        public List<TurnaFlightSpecialNoteDTOModel> FlightSpecialNotes { get; set; }
        public int? PreviousReservationThreshold { get; set; }
        public List<TurnaRouteLegDTOModel> RouteLegs { get; set; }
        public List<TurnaProductDTOModel> Products { get; set; }
        /// <summary>
        /// Passengers come back as TurnaResponsePassengerDTOModel, a different shape from the
        /// request's passenger type.
        /// </summary>
        public List<TurnaResponsePassengerDTOModel> Passengers { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool? ShowDetails { get; set; }
        public List<TurnaInnerErrorDTOModel> InnerErrors { get; set; }
    }
}
