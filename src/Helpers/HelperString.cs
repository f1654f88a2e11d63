using System;

namespace Veldazo
{
    public static class HelperString
    {
        /// <summary>
        /// Makes text safe to place inside a quoted SQL string.
        /// </summary>
        public static string SqlSafe(this string text)
        {
            return (text ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The number of fields in the text, fields being separated by one or more separators.
        /// </summary>
        public static int FieldCount(this string text, char separator)
        {
            return Fields(text, separator).Length;
        }

        /// <summary>
        /// The field at the zero based index, or "" where there is no such field.
        /// </summary>
        public static string Field(this string text, int index, char separator)
        {
            string[] fields = Fields(text, separator);

            return index < fields.Length ? fields[index] : "";
        }

        /// <summary>
        /// Joins the two with a space between, leaving the space out when either is empty.
        /// </summary>
        public static string AddWithSpace(this string text, string addText)
        {
            if (string.IsNullOrEmpty(text))
            {
                return addText ?? "";
            }

            if (string.IsNullOrEmpty(addText))
            {
                return text;
            }

            return text + " " + addText;
        }

        private static string[] Fields(string text, char separator)
        {
            return (text ?? "").Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
