/*
 * Carries result data and error fields in one shape. The result data is the basket id, booking
 * URL, route legs, products and notices. The error fields are Name, Message, Type, ShowDetails and
 * InnerErrors.
 */
using System;
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaAllocateResponseDTOModel
    {
        /// <summary>
        /// Nullable, so a response without a basket reads null rather than 0.
        /// </summary>
        public int? BasketId { get; set; }
        public string BookingUrl { get; set; }
        public List<TurnaRouteLegDTOModel> RouteLegs { get; set; }
        public List<TurnaProductDTOModel> Products { get; set; }
        public TurnaFlightProductNoticeDTOModel FlightProductNotices { get; set; }
        public List<TurnaFlightSpecialNoteDTOModel> FlightSpecialNotes { get; set; }
        public bool? IsPassportMandatory { get; set; }
        public bool? IsInternationalHesCodeRequired { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool? ShowDetails { get; set; }
        /// <summary>
        /// Each inner error repeats the Name, Message, Type and ShowDetails shape of the top-level
        /// error fields above.
        /// </summary>
        public List<TurnaInnerErrorDTOModel> InnerErrors { get; set; }
    }
}
