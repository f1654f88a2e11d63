using System;
using System.Windows.Forms;
using Veldazo;

namespace VeldazoClient
{
    /// <summary>
    /// Asks for the month ending date of the trial balance, the end of last month to start with.
    /// </summary>
    public class MonthEndingForm : BaseForm
    {
        private System.Windows.Forms.Label label_MonthEnding;
        private System.Windows.Forms.DateTimePicker dateTimePicker_MonthEnding;

        public MonthEndingForm()
        {
            InitializeComponent();

            // Subtracting today's day number lands on the last day of the previous month. On 15
            // March, going back 15 days gives 28 or 29 February.
            this.dateTimePicker_MonthEnding.Value = DateTime.Today.AddDays(-DateTime.Today.Day);
        }

        public DateTime MonthEnding
        {
            // Only the date part is returned; any time of day held by the picker is dropped.
            get { return this.dateTimePicker_MonthEnding.Value.Date; }
        }

        private void InitializeComponent()
        {
            this.label_MonthEnding = new System.Windows.Forms.Label();
            this.dateTimePicker_MonthEnding = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(176, 62);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(70, 62);
            // 
            // label_MonthEnding
            // 
            this.label_MonthEnding.Location = new System.Drawing.Point(12, 12);
            this.label_MonthEnding.Name = "label_MonthEnding";
            this.label_MonthEnding.Size = new System.Drawing.Size(100, 20);
            this.label_MonthEnding.TabIndex = 0;
            this.label_MonthEnding.Text = "Month Ending";
            this.label_MonthEnding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker_MonthEnding
            // 
            this.dateTimePicker_MonthEnding.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_MonthEnding.Location = new System.Drawing.Point(118, 12);
            this.dateTimePicker_MonthEnding.Name = "dateTimePicker_MonthEnding";
            this.dateTimePicker_MonthEnding.Size = new System.Drawing.Size(158, 20);
            this.dateTimePicker_MonthEnding.TabIndex = 1;
            // 
            // MonthEndingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 110);
            this.Controls.Add(this.dateTimePicker_MonthEnding);
            this.Controls.Add(this.label_MonthEnding);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MonthEndingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trial Balance";
            this.Controls.SetChildIndex(this.label_MonthEnding, 0);
            this.Controls.SetChildIndex(this.dateTimePicker_MonthEnding, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override bool HandleAccept()
        {
            this.DialogResult = DialogResult.OK;
            return true;
        }

        public override bool HandleCancel()
        {
            this.DialogResult = DialogResult.Cancel;
            return true;
        }
    }
}
