/*
 * Dashboard figures for the panel: client name, credit amount, currency text and an exchange rate,
 * all as strings; counts of successful and cancelled reservations and of successful, queued and
 * failed issues; and the current date in Gregorian, solar and Hijri forms as strings.
 */
namespace Application.DTOs.Panel.Base
{
    public class DashboardDTOModel
    {
        public string? ClientName { get; set; }
        public string? ClientCreditAmount { get; set; } = null!;
        public string? ClientCurrencyExpr { get; set; } = null!;
        public string? ExchangeRateForIIRReseller { get; set; } = null!;
        /// <summary>
        /// Setting these counters to 0 repeats the int default.
        /// </summary>
        public int ReserveSucceedCount { get; set; } = 0;
        public int ReserveCancelledCount { get; set; } = 0;
        public int IssueSucceedCount { get; set; } = 0;
        public int IssueQueuedCount { get; set; } = 0;
        public int IssueFailedCount { get; set; } = 0;
        public string? CurrGregorianDate { get; set; } = null!;
        public string? CurrSolarDate { get; set; } = null!;
        public string? CurrHijriDate { get; set; } = null!;
    }
}
