/*
 * The book-option result, which holds a list of bookings.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIResultDTOModel
    {
        public List<IATIBookDTOModel> Books { get; set; }
    }
}
