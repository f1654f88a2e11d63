using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// A password box whose Text is the encrypted password, so that it is never held as typed.
    /// </summary>
    public class PasswordEdit : TextBox
    {
        public new string Text
        {
            get { return HelperSecurity.Encrypt(base.Text); }
            set { base.Text = HelperSecurity.Decrypt(value); }
        }
    }
}
