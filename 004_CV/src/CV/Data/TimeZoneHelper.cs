/*
 * Windows time-zone id for central Mexico time.
 */
namespace CV.Data
{
    public static class TimeZoneHelper
    {
        #region Props

        public static string CentralStandardTimeMexico = "Central Standard Time (Mexico)";

        #endregion
    }
}
