/*
 * Detects whether a date period overlaps any period in a list, after first rejecting a checked
 * period whose start is later than its end.
 */
using Application.Objects.Shared;

namespace Application.Utilities
{
    public class DateConflictValidator
    {
        public bool HasDateConflict(List<DatePeriod> ListOfDatePeriod, DatePeriod CheakableDatePeriod)
        {
            CheckDatePeriod(CheakableDatePeriod);
            bool HasDateConflict = false;
            // An empty list returns false. The loop stops at the first item that conflicts.
            foreach (DatePeriod item in ListOfDatePeriod)
            {
                if((CheakableDatePeriod.StartDate >= item.StartDate) 
                    && (CheakableDatePeriod.StartDate <= item.EndDate))
                {
                    HasDateConflict= true;
                    break;
                }
                if ((CheakableDatePeriod.EndDate >= item.StartDate)
                    && (CheakableDatePeriod.EndDate <= item.EndDate))
                {
                    HasDateConflict = true;
                    break;
                }
                // The first two tests are inclusive, so touching boundaries count as conflicts.
                // This third test catches a checked period that encloses an item: checked 1–31 Jan
                // against an item of 10–20 Jan fails both endpoint tests but passes this one.
                if ((CheakableDatePeriod.StartDate < item.EndDate)
                    && (CheakableDatePeriod.EndDate > item.StartDate))
                {
                    HasDateConflict = true;
                    break;
                }
            }
            return HasDateConflict;
        }
        /// <summary>
        /// Equal start and end dates pass. With nullable bounds, any comparison against a null is
        /// false, so a null start or end never throws here.
        /// </summary>
        public static void CheckDatePeriod(DatePeriod Date)
        {
            if(Date.StartDate > Date.EndDate)
            {
                throw new Exception("تاریخ شروع نمی تواند از تاریخ پايان بيشتر باشد"); 
            }
        }
    }
}
