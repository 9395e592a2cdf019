/*
 * Bounds a time period by a StartTime and an EndTime TimeSpan.
 */
using System;

namespace Application.Objects.Shared;

public class TimePeriod
{
    public TimeSpan StartTime { get; set; }
    public TimeSpan EndTime { get; set; }
}
