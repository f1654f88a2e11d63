using System;
using System.Globalization;

namespace Veldazo
{
    public static class HelperDate
    {
        /// <summary>
        /// The date as a quoted SQL literal that the database reads the same whatever its date format.
        /// </summary>
        public static string SqlSafe(DateTime date)
        {
            return "'" + date.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }
}
