/*
 * A check box type with no behaviour beyond CheckBox's own.
 */
using System.Windows.Forms;

namespace Veldazo
{
    public class SwitchEdit : CheckBox
    {
    }
}
