/*
 * Shows a whole number as right-aligned text. It converts in both directions with the current
 * culture and raises ValueChanged after every text change.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// A box for a whole number, bound through Value.
    /// </summary>
    public class IntegerEdit : TextBox
    {
        public event EventHandler ValueChanged;

        public IntegerEdit()
        {
            this.TextAlign = HorizontalAlignment.Right;
        }

        [Bindable(true)]
        public int Value
        {
            get
            {
                int value;
                // A failed parse leaves value at 0. So empty text, "abc", "1.5" or a number beyond
                // the int range all read as 0.
                int.TryParse(this.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
                return value;
            }
            set { this.Text = value.ToString(CultureInfo.CurrentCulture); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // This fires on every change, including each typed character and every Value
            // assignment.
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
