/*
 * Converts a date-time string into a DateTime for the current culture.
 */
using System;

namespace CV.Data.Extensions
{
    public interface IDateTimeFormatter
    {
        DateTime ToCurrentCulture(string dateTime);
    }
}
