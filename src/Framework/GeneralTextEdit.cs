/*
 * A TextBox subclass that adds nothing to TextBox.
 */
using System.Windows.Forms;

namespace Veldazo
{
    public class GeneralTextEdit : TextBox
    {
    }
}
