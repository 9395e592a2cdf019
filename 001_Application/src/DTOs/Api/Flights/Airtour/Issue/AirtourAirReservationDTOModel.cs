/*
 * Reservation body of a provider's issue response: itinerary options, special requests, travelers
 * and pricing, several of them nullable.
 */
using Domain.MongoModels.Bookings;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourAirReservationDTOModel
    {
        public List<AirtourOriginDestinationOptionsDTOModel> OriginDestinationOptions { get; set; }
        public AirtourSpecialReqDetailsDTOModel SpecialReqDetails { get; set; }
        public List<AirtourTravelerInfoDTOModel> TravelerInfo { get; set; }
        /// <summary>
        /// priceInfo and PriceInfo differ only in letter case and have different types; they are
        /// separate properties and hold different data.
        /// </summary>
        public AirtourIssueTicketResponseDTOModel priceInfo { get; set; }
        public AirtourAirItineraryDTOModel? AirItinerary { get; set; }
        public AirtourPriceInfoDTOModel? PriceInfo { get; set; }
        public object? Ticketing { get; set; }
        public AirtourBookingReferenceIDDTOModel? BookingReferenceID { get; set; }
    }
}
