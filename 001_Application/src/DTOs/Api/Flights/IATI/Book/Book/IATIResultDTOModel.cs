/*
 * The book result, which holds a list of bookings.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIResultDTOModel
    {
        public List<IATIBookDTOModel> Books { get; set; }
    }
}
