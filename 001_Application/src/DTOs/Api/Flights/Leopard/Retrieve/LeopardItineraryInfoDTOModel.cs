/*
 * Groups a retrieved itinerary's customers and reservation items; both lists stay null until
 * assigned.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardItineraryInfoDTOModel
    {
        public List<LeopardCustomerInfoDTOModel> CustomerInfoes { get; set; }
        public List<LeopardReservationItemsDTOModel> ReservationItems { get; set; }
    }
}
