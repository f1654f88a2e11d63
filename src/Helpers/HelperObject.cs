/*
 * Each converter first asks IsEmpty, then hands any other value to Convert with the invariant
 * culture, so ObjectToDecimal("1.5") gives 1.5 on every machine.
 */
using System;
using System.Globalization;

namespace Veldazo
{
    /// <summary>
    /// Turns the values of data rows into plain types; null and DBNull give the type's empty value.
    /// </summary>
    public static class HelperObject
    {
        public static int ObjectToInt(object value)
        {
            return IsEmpty(value) ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public static bool ObjectToBool(object value)
        {
            // A string converts only when it reads "True" or "False", in any case, so "1" throws
            // FormatException, while the number 1 gives true.
            return IsEmpty(value) ? false : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        public static decimal ObjectToDecimal(object value)
        {
            return IsEmpty(value) ? 0M : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        public static string ObjectToString(object value)
        {
            return IsEmpty(value) ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value;
        }
    }
}
