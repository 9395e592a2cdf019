/*
 * Each member carries a LocalizedName attribute that gives its name text.
 */
using Application.Enums.Attributes;

namespace Application.Enums.Shared;

public enum CalendarType
{
    [LocalizedName("Gregorian")]
    Gregorian = 1,

    [LocalizedName("Solar")]
    Solar = 2
}
