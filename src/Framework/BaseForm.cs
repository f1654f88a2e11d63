using System;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Base of every form: Accept (F10) and Cancel (Esc) buttons, the handlers they call and the status strip.
    /// </summary>
    public partial class BaseForm : Form
    {
        public Callback AcceptHandler;
        public Callback CancelHandler;

        public BaseForm()
        {
            InitializeComponent();
        }

        public string StatusStripText
        {
            get { return this.toolStripStatusLabel_Status.Text; }
            set { this.toolStripStatusLabel_Status.Text = value; }
        }

        /// <summary>
        /// Does what Accept means on the form; true closes the form.
        /// </summary>
        public virtual bool HandleAccept()
        {
            return true;
        }

        /// <summary>
        /// Does what Cancel means on the form; true closes the form.
        /// </summary>
        public virtual bool HandleCancel()
        {
            if (this.CancelHandler != null)
            {
                this.CancelHandler(null);
            }

            return true;
        }

        public void DisplayProgress(string progress)
        {
            this.StatusStripText = progress;
            this.statusStrip1.Refresh();
        }

        /// <summary>
        /// Puts Cancel in the bottom right corner, on the status strip's line, and Accept beside it.
        /// </summary>
        public void MoveCancelAndAcceptButton()
        {
            int top = this.ClientSize.Height - this.button_Cancel.Height;

            this.button_Cancel.Location = new System.Drawing.Point(this.ClientSize.Width - this.button_Cancel.Width - 6, top);
            this.button_Accept.Location = new System.Drawing.Point(this.button_Cancel.Left - this.button_Accept.Width - 6, top);
            this.button_Cancel.BringToFront();
            this.button_Accept.BringToFront();
        }

        public static void DisplayException(Exception exception)
        {
            MessageBox.Show(exception.Message, "Veldazo Trade Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Validates the form's controls, so that what was typed reaches their bindings, then accepts
        /// when every control holds a valid value.
        /// </summary>
        protected void AcceptForm()
        {
            if (ValidateChildren() && HandleAccept())
            {
                Close();
            }
        }

        protected void CancelForm()
        {
            ValidateChildren();

            if (HandleCancel())
            {
                Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F10)
            {
                AcceptForm();
                return true;
            }

            if (keyData == Keys.Escape)
            {
                CancelForm();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button_Accept_Click(object sender, EventArgs e)
        {
            AcceptForm();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            CancelForm();
        }
    }
}
