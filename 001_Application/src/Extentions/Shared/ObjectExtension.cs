/*
 * Stateless extension helpers that turn enums, strings, numbers and durations into display or
 * model values, and fill audit fields. None of the methods calls another.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.DTOs.Shared.Flights;
using Application.Enums.Attributes;
using Application.Enums.Panel;
using Domain.Enums;
using Domain.Models.Base;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Application.Extentions.Shared;

public static class ObjectExtension
{
    public static string GetLocalizedName(this Enum value)
    {
        // A value with no field of the same name, such as a combined flags value, falls back to
        // ToString(). So does a field without the attribute.
        return value.GetType().GetField(value.ToString())?.GetCustomAttribute<LocalizedNameAttribute>()?.Name ?? value.ToString();
    }

    public static string GetDescription(this Enum value)
    {
        return value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }

    public static bool AreEquivalent<T>(this IEnumerable<T> first, IEnumerable<T> second)
    {
        // Compares as sets, so order and duplicates are ignored: [1,1,2] matches [2,1]. A null
        // second sequence counts as empty.
        return first.ToHashSet().SetEquals(second ?? Enumerable.Empty<T>());
    }

    public static List<LocationTypeWithIdDTOModel> ToStandardLocationIds(this IEnumerable<string> locations)
    {
        // Each entry is "Name_Id", so "X_5" parses X as a LocationType and 5 as Id. A missing part
        // or an unknown name throws.
        return locations.Select(c => c.Split('_')).Select(c => new LocationTypeWithIdDTOModel
        {
            LocationType = Enum.Parse<LocationType>(c[0]),
            Id = int.Parse(c[1])
        }).ToList();
    }

    public static List<LocationTypeWithCodeDTOModel> ToStandardLocationCodes(this IEnumerable<string> locations)
    {
        return locations.Select(c => c.Split('_')).Select(c => new LocationTypeWithCodeDTOModel
        {
            LocationType = Enum.Parse<LocationType>(c[0]),
            Code = c[1]
        }).ToList();
    }

    /// <summary>
    /// Returns the same instance, so calls chain: model.SetModUserId(id).SetModDateTimeUtcNow().
    /// </summary>
    public static T SetModUserId<T>(this T model, int? userId) where T : ModifyDateTimeWithUserModel
    {
        model.ModUserId = userId;
        return model;
    }

    public static T SetModDateTimeUtcNow<T>(this T model) where T : ModifyDateTimeWithUserModel
    {
        model.ModDateTime = DateTime.UtcNow;
        return model;
    }

    public static bool IsCityModeSupported(this ProviderType providerType)
    {
        return providerType is ProviderType.AirviaTech or ProviderType.Charter or ProviderType.Paximum or ProviderType.Turna;
    }

    public static string ToDecimalWithSeprator(this decimal value)
    {
        // Uses the invariant culture, with grouping and up to four decimals: 1234.5 gives
        // "1,234.5" and 0.00001 gives "0".
        return value.ToString("#,##0.####", CultureInfo.InvariantCulture);
    }

    public static int? ToTotalStopTimeDurationMinute(this List<FlightStopTimeDurationDTOModel> flights)
    {
        int total = 0;
        // Sums the gaps between consecutive legs, each departure minus the previous arrival,
        // truncated to whole minutes. Arriving 10:00 and leaving 11:30 gives 90. Fewer than two
        // legs give 0.
        for (int i = 1; i < flights.Count; i++)
        {
            // An unknown arrival on any leg but the last makes the whole total null.
            if (flights[i - 1].ArrivalDateTime == null)
                return null;
            total += (int)(flights[i].DepartureDateTime - flights[i - 1].ArrivalDateTime.Value).TotalMinutes;
        }
        return total;
    }

    public static TimeSpan ToTimeSpan(this int minutes)
    {
        return TimeSpan.FromMinutes(minutes);
    }

    public static string ToTimeString(this TimeSpan time)
    {
        // Uses total hours rather than the hour component, so 26 h 5 min prints "26:05".
        return $"{(int)time.TotalHours:00}:{time.Minutes:00}";
    }

    public static T Clone<T>(this T source) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
}
