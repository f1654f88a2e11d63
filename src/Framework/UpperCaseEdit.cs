/*
 * Text box that turns letters in its text to upper case.
 */
using System.Windows.Forms;

namespace Veldazo
{
    public class UpperCaseEdit : TextBox
    {
        public UpperCaseEdit()
        {
            this.CharacterCasing = CharacterCasing.Upper;
        }
    }
}
