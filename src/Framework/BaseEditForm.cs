using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Utilities;

namespace Veldazo
{
    /// <summary>
    /// Base of the edit forms.
    /// </summary>
    public class BaseEditForm : BaseForm
    {
        /// <summary>
        /// When set the form opens as tall as the screen allows.
        /// </summary>
        public bool MaximiseHeight;

        /// <summary>
        /// The size is set before base.OnLoad raises Load, so Load handlers already see the final
        /// top and height.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.MaximiseHeight)
            {
                Rectangle workingArea = Screen.FromControl(this).WorkingArea;

                this.Top = workingArea.Top;
                this.Height = workingArea.Height;
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Saves through the site and hands the saved data set to AcceptHandler; true closes the form.
        /// When the save fails the form stays open with the error in its status strip.
        /// </summary>
        protected bool SaveAndCallAcceptHandler(Func<DataSet> save)
        {
            try
            {
                DataSet returnSet = save();

                // With no AcceptHandler the save still runs and the form still closes.
                if (AcceptHandler != null)
                {
                    AcceptHandler(returnSet);
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure in save or in AcceptHandler keeps the form open; only the message is
                // shown.
                this.StatusStripText = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Lists the unsaved changes of the data set and asks whether to save them; true closes the form.
        /// </summary>
        protected bool ConfirmCancel(DataSet dataSet)
        {
            string changeString = HelperDataSet.GetMemberChangedDetails(dataSet);

            // With nothing changed the form closes without asking.
            if (string.IsNullOrEmpty(changeString))
            {
                return base.HandleCancel();
            }

            DialogResult dr = MessageBox.Show(changeString + "\r\n\r\nSave Changes?", "WARNING : Changes not saved",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (dr == DialogResult.Yes)
            {
                return HandleAccept();
            }

            if (dr == DialogResult.No)
            {
                return base.HandleCancel();
            }

            // Cancel, or closing the box, keeps the form open.
            return false;
        }
    }
}
