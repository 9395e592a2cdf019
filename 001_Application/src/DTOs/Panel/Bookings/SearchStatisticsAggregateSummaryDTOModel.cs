/*
 * Holds four search totals, each a long serialized through CurrencyIntegerConvertor. Their names
 * match the counters of SearchStatisticsDTOModel with a SumOf prefix.
 */
using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings
{
    public class SearchStatisticsAggregateSummaryDTOModel
    {
        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfTotalSearchCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfSuccessCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfTimeoutCount { get; set; }

        [JsonConverter(typeof(CurrencyIntegerConvertor))]
        public long SumOfErrorCount { get; set; }
    }
}
