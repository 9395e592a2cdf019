/*
 * Bundles passenger counts by age group, the client and provider currency ids, and two flags about
 * those currencies for a price-detail calculation. The flags default to false.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class TempRequestCalculatedPriceDetailParamsDTOModel
    {
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }

        public int ClientCurrencyId { get; set; }
        public int ProviderCurrencyId { get; set; }

        public bool ClientCurrencyIsBiggerThanLira { get; set; }
        public bool ProviderCurrencyIsBiggerThanLira { get; set; }
    }
}
