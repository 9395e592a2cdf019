/*
 * Checks time-of-day overlaps. One overload tests whether a single time falls inside an inclusive
 * range. The other tests whether a period overlaps any period in a list, after rejecting a period
 * that does not end after it starts.
 */
using Application.Objects.Shared;

namespace Application.Utilities
{
    public static class TimeConflictValidator
    {
        public static bool HasTimeConflict(TimeSpan startTime, TimeSpan endTime, TimeSpan cheakableTimePeriod)
        {
            // Both ends are inclusive, so 10:00 lies within 08:00–10:00.
            return startTime <= cheakableTimePeriod && cheakableTimePeriod <= endTime;
        }
        public static bool HasTimeConflict(List<TimePeriod> ListOfTimePeriod, TimePeriod CheakableTimePeriod)
        {
            CheckTimePeriod(CheakableTimePeriod);
            bool HasTimeConflict = false;
            // An empty list returns false, and the loop stops at the first conflicting item.
            foreach (TimePeriod item in ListOfTimePeriod)
            {
                if ((CheakableTimePeriod.StartTime >= item.StartTime)
                    && (CheakableTimePeriod.StartTime <= item.EndTime))
                {
                    HasTimeConflict = true;
                    break;
                }
                if ((CheakableTimePeriod.EndTime >= item.StartTime)
                    && (CheakableTimePeriod.EndTime <= item.EndTime))
                {
                    HasTimeConflict = true;
                    break;
                }
                // The first two tests catch shared or touching endpoints. This one catches
                // enclosure: 07:00–11:00 against an item of 08:00–10:00 fails both earlier tests
                // but passes here.
                if ((CheakableTimePeriod.StartTime < item.EndTime)
                    && (CheakableTimePeriod.EndTime > item.StartTime))
                {
                    HasTimeConflict = true;
                    break;
                }
            }
            return HasTimeConflict;
        }
        public static void CheckTimePeriod(TimePeriod time)
        {
            // Equal start and end times throw here, whereas CheckDatePeriod accepts equal dates.
            if (time.StartTime >= time.EndTime)
            {
                throw new Exception("تايم شروع نمی تواند از تايم پايان بيشتر باشد");
            }
        }
    }
}
