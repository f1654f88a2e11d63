/*
 * Hosts a text box and a browse button. Subclasses supply HandleBrowse and may override
 * HandleLeaveWhenTextChanged. Value is the shared state: setting it queries the description
 * through Factory and rewrites the box. textChanged records typing since the last set, and
 * InHandleBrowse blocks the leave logic while a browse is open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VeldazoAbstractClientServices;

namespace Veldazo
{
    /// <summary>
    /// A box to choose one record by its Oid. Leaving the box after typing finds the record
    /// (HandleLeaveWhenTextChanged) or opens a browse in lookup mode (HandleBrowse); once chosen,
    /// the box shows the record's description, read with SelectStatementFormat.
    /// </summary>
    public class LookUp : UserControl
    {
        protected TextBox textEditCode;
        protected Button buttonEdit;

        /// <summary>
        /// SQL giving the record's Description, with {0} for its Oid.
        /// </summary>
        public string SelectStatementFormat;
        public AbstractServiceFactory Factory;
        /// <summary>
        /// While this is true, leaving the box does nothing. BrowseCancelCallback sets it back to
        /// false.
        /// </summary>
        public bool InHandleBrowse;

        private int value;
        /// <summary>
        /// This is true once the user types after the last Value set, and it drives the leave
        /// logic.
        /// </summary>
        private bool textChanged;

        public LookUp()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textEditCode = new System.Windows.Forms.TextBox();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textEditCode
            // 
            this.textEditCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditCode.Location = new System.Drawing.Point(0, 0);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Size = new System.Drawing.Size(276, 20);
            this.textEditCode.TabIndex = 0;
            this.textEditCode.TextChanged += new System.EventHandler(this.textEditCode_TextChanged);
            this.textEditCode.Leave += new System.EventHandler(this.textEditCode_Leave);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(278, 0);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(22, 20);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Text = "...";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // LookUp
            // 
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.textEditCode);
            this.Name = "LookUp";
            this.Size = new System.Drawing.Size(300, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The Oid of the chosen record, 0 when there is none.
        /// </summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                string description = "";

                // Zero skips the query and blanks the box, which is how HandleClear empties it.
                if (value != 0)
                {
                    // The Oid replaces {0} in the format, so 42 is substituted into the statement.
                    // Factory and SelectStatementFormat must be set first.
                    DataSet ds = this.Factory.GetCommonService().GetDataSetFromSql(string.Format(this.SelectStatementFormat, value));

                    // When no row comes back, the Oid is still stored but the box shows empty
                    // text.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        description = HelperObject.ObjectToString(ds.Tables[0].Rows[0]["Description"]);
                    }
                }

                this.value = value;
                this.textEditCode.Text = description;
                // The flag is reset after the Text assignment, because that assignment raises
                // TextChanged and sets it to true.
                this.textChanged = false;
            }
        }

        /// <summary>
        /// IntValue reads and writes the same Value, including its query.
        /// </summary>
        public int IntValue
        {
            get { return this.Value; }
            set { this.Value = value; }
        }

        public string StatusStripText
        {
            set
            {
                // When the control is not on a BaseForm, the text is dropped.
                BaseForm form = FindForm() as BaseForm;

                if (form != null)
                {
                    form.StatusStripText = value;
                }
            }
        }

        /// <summary>
        /// The browse was cancelled: the box shows again the record still chosen, or stays empty where none is.
        /// </summary>
        public void BrowseCancelCallback(object callbackObject)
        {
            this.InHandleBrowse = false;

            // After the form closes, the control may be disposed, and then the box is left alone.
            if (!this.IsDisposed)
            {
                // Setting the stored Oid again re-queries the description, replaces whatever was
                // typed and clears textChanged.
                this.Value = this.value;
            }
        }

        /// <summary>
        /// Where this lookup is a filter of a browse window, searches again with the new value.
        /// </summary>
        protected void ChechAndCallHandleSearchThisControlInABrowseWindow()
        {
            BaseBrowseForm browseForm = FindForm() as BaseBrowseForm;

            // Outside a browse form this does nothing.
            if (browseForm != null)
            {
                browseForm.HandleSearch();
            }
        }

        public virtual void HandleLeaveWhenTextChanged()
        {
            // By default, typed text opens the browse instead of being looked up directly.
            HandleBrowse();
        }

        public virtual void HandleBrowse()
        {
        }

        public virtual void HandleClear()
        {
            this.Value = 0;
        }

        private void textEditCode_TextChanged(object sender, EventArgs e)
        {
            this.textChanged = true;
        }

        private void textEditCode_Leave(object sender, EventArgs e)
        {
            // Nothing runs when the text is unchanged since Value was last set, or when a browse
            // is already open.
            if (!this.textChanged || this.InHandleBrowse)
            {
                return;
            }

            try
            {
                if (string.IsNullOrEmpty(this.textEditCode.Text))
                {
                    // Clearing the box sets Value to 0.
                    HandleClear();
                }
                else
                {
                    HandleLeaveWhenTextChanged();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown on the form's status strip instead of being thrown out of the
                // Leave event.
                this.StatusStripText = ex.Message;
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            HandleBrowse();
        }
    }
}
