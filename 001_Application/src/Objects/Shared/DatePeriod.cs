/*
 * A date range in which the start and the end may each be unset.
 */
namespace Application.Objects.Shared;

public class DatePeriod
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
