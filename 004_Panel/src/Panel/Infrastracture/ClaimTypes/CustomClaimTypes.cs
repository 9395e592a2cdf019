/*
 * Defines a custom claim type string for a calendar type claim.
 */
namespace Panel.Infrastracture.ClaimTypes
{
    public static class CustomClaimTypes
    {
        public const string CalendarType = "http://schemas.example.com/claims/calendartype";
    }
}
