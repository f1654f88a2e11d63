namespace Veldazo.Report
{
    /// <summary>
    /// What the reports share: the number formats of the database the user logged in to.
    /// </summary>
    public static class VeldazoReport
    {
        public static string QuantityFormat = "{0:n2}";
        public static string PriceFormat = "{0:n2}";

        /// <summary>
        /// Both formats show two places until this runs. With 3 quantity places, QuantityFormat
        /// becomes "{0:n3}", so 1234.5 prints as 1,234.500.
        /// </summary>
        public static void InitialiseDatabaseSpecificDecimalFormats(int quantityDecimalPlaces, int priceDecimalPlaces)
        {
            QuantityFormat = "{0:n" + quantityDecimalPlaces + "}";
            PriceFormat = "{0:n" + priceDecimalPlaces + "}";
        }
    }
}
