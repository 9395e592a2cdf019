using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings;

/// <summary>
/// This class represents the DTO model for a filtered request financial summary.
/// </summary>
public class FilteredRequestFinancialSummaryDTOModel
{
    /// <summary>
    /// Gets or sets the total count of requests.
    /// </summary>
    public long TotRequestCount { get; set; }

    /// <summary>
    /// Gets or sets the total count of passengers.
    /// </summary>
    public long TotPassengerCount { get; set; }

    /// <summary>
    /// Gets or sets the sum of the total request price.
    /// </summary>
    [JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal? SumRequestTotalPrice { get; set; }

    /// <summary>
    /// Gets or sets the currency of the client.
    /// </summary>
    public string? ClientCurrency { get; set; }
}
