/*
 * Right-aligned text box that reads and writes its text as a decimal.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// A box for a percentage.
    /// </summary>
    public class PercentEdit : TextBox
    {
        public PercentEdit()
        {
            this.TextAlign = HorizontalAlignment.Right;
        }

        public decimal DecimalValue
        {
            get
            {
                decimal value;
                // Text that does not parse gives 0, since TryParse sets the out value to 0; with a
                // point as decimal separator "12.5%" reads as 12.5.
                decimal.TryParse(this.Text.Replace("%", ""), NumberStyles.Number, CultureInfo.CurrentCulture, out value);
                return value;
            }
            set { this.Text = value.ToString("0.##", CultureInfo.CurrentCulture); }
        }
    }
}
