/*
 * Empty entity that carries only the inherited integer Id.
 */
using Domain.Models.Base;

namespace Domain.Models.Bookings
{
    public class RequestFlightBookingsModel : IdentifierModel
    {
    }
}
