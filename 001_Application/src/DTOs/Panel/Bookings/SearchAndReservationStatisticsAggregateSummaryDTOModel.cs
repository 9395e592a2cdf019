/*
 * Holds nine totals of search, reserve, issue and refund outcome counts, each a long serialized to
 * JSON through CurrencyIntegerConvertor. The property names match the count fields of
 * SearchAndReservationStatisticsDTOModel with a SumOf prefix. Nothing here computes the totals.
 */
using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings
{
    public class SearchAndReservationStatisticsAggregateSummaryDTOModel
    {
        /// <summary>
        /// A new total added without this attribute would use Newtonsoft's default long handling
        /// rather than the converter.
        /// </summary>
        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfIssueFailedCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfIssueSuccessCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfRefundedCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfReserveCancelCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfTotalSearchCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfReserveFailedCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfSearchErrorCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfSearchSuccessCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfSearchTimeoutCount { get; set; }

    }
}
