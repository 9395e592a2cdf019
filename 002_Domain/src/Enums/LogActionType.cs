/*
 * Numbered action codes from 1 to 17. ProviderSearch and SupplierSearch share Search's value 1, so
 * all three compare equal and cannot be told apart once stored.
 */
namespace Domain.Enums
{
    public enum LogActionType
    {
        Search = 1,
        ProviderSearch = Search,
        SupplierSearch = Search,
        Reserve = 2,
        Issue = 3,
        Retrieve = 4,
        ProviderAuthentication = 5,
        ProviderActiveRouteError = 6,
        SystemException = 7,
        SystemBackgroundworkerException = 8,
        Lock = 9,
        Book = 10,
        Checkout = 11,
        CheckAvailability = 12,
        Reservation = 13,
        ReserveFlight = 14,
        RetrieveFlight = 15,
        Request = 16,
        Ticket = 17
    }
}
