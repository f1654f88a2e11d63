namespace Veldazo
{
    public static class HelperMath
    {
        /// <summary>
        /// The selling price that puts the mark-up percent on the cost price plus the supplier's charge,
        /// and the margin percent that selling price gives.
        /// </summary>
        public static void CalculateSellingPriceGivenCostsAndMargin(decimal costPrice, decimal supplierCharge, decimal markupPercent,
            out decimal sellingPrice, out decimal marginPercent)
        {
            decimal cost = costPrice + supplierCharge;

            sellingPrice = cost * (1 + markupPercent / 100);
            marginPercent = sellingPrice == 0 ? 0 : (sellingPrice - cost) * 100 / sellingPrice;
        }
    }
}
