/*
 * Settable static time zone ids in Windows form; reassigning one changes the value for every
 * reader in the process.
 */
namespace Application.Enums.Shared
{
    public static class CountryTimeZone
    {
        public static string Iran { get; set; } = "Iran Standard Time";
        public static string Turkey { get; set; } = "Turkey Standard Time";
    }
}
