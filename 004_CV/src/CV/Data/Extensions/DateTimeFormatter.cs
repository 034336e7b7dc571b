/*
 * Parses date-time strings using the current thread culture's format rules, through the
 * IDateTimeFormatter contract.
 */
using System;
using System.Globalization;

namespace CV.Data.Extensions
{
    public class DateTimeFormatter : IDateTimeFormatter
    {
        public DateTime ToCurrentCulture(string dateTime)
        {
            return DateTime.Parse(dateTime, CultureInfo.CurrentCulture);
        }
    }
}
