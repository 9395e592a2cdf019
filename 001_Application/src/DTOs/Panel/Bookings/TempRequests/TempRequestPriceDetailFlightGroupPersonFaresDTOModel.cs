/*
 * Holds the fares for one age group within a flight group: the passenger count, base fare, tax,
 * ticket fare and price. Newtonsoft.Json reads and writes each decimal through
 * CurrencyDecimalConvertor, so their JSON form depends on that converter.
 */
using Application.Utilities;

namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPriceDetailFlightGroupPersonFaresDTOModel
{
    /// <summary>
    /// PassengerCount is not required and has no range check, so it defaults to 0.
    /// </summary>
    [Display(Name = nameof(SharedResources.PassengerCount), ResourceType = typeof(SharedResources))]
    public int PassengerCount { get; set; }

    [Display(Name = nameof(SharedResources.BaseFare), ResourceType = typeof(SharedResources))]
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public decimal BaseFare { get; set; }

    [Display(Name = nameof(SharedResources.Tax), ResourceType = typeof(SharedResources))]
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public decimal Tax { get; set; }

    /// <summary>
    /// Nothing in this class derives TicketFare from BaseFare and Tax. All four amounts are set
    /// independently.
    /// </summary>
    [Display(Name = nameof(SharedResources.TicketFare), ResourceType = typeof(SharedResources))]
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public decimal TicketFare { get; set; }

    /// <summary>
    /// Price has no label or validation attribute, only the currency converter.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal Price { get; set; }
}
