/*
 * One booking in an IATI book result: an int order id, the PNR, a status string, the booked
 * passengers and the airline PNRs per flight.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIBookDTOModel
    {
        public int Order_Id { get; set; }
        public string Pnr { get; set; }
        public string Book_Status { get; set; }
        public List<IATIPaxDTOModel> Pax_List { get; set; }
        public List<IATIAirlinePnrDTOModel> Airline_Pnr_List { get; set; }
    }
}
