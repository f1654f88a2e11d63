/*
 * Forms a base for the browse forms on top of BaseForm. A subclass overrides the empty Handle
 * methods and calls SetDefaultControlDetails on its grid. From then on, Insert and Delete keys
 * route to HandleAdd and HandleDelete, and Enter or a double-click on a data row goes through
 * AcceptForm.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Base of the browse forms: Search and Clear, and on the grid Insert adds, Delete deletes and
    /// Enter or a double-click accepts. In a lookup, Accept hands the highlighted row back.
    /// </summary>
    public partial class BaseBrowseForm : BaseForm
    {
        public bool InLookup;

        public BaseBrowseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These hooks do nothing by default; each browse overrides the ones it supports.
        /// </summary>
        public virtual void HandleSearch()
        {
        }

        public virtual void HandleClear()
        {
        }

        public virtual void HandleAdd()
        {
        }

        public virtual void HandleEdit()
        {
        }

        public virtual void HandleDelete()
        {
        }

        /// <summary>
        /// Call this once for each grid. A second call attaches the key and double-click handlers
        /// again, so each key would run twice.
        /// </summary>
        protected void SetDefaultControlDetails(DataGridViewBase dataGridView)
        {
            dataGridView.SetDefaultsForADataGridView();
            dataGridView.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    HandleAdd();
                    break;
                case Keys.Delete:
                    HandleDelete();
                    break;
                case Keys.Enter:
                    AcceptForm();
                    break;
                // Other keys keep Handled false, so the grid still processes them as usual.
                default:
                    return;
            }

            // Marking the key as handled keeps the grid's own Enter and Delete behaviour from also
            // running.
            e.Handled = true;
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column header, so double-clicking a header does not accept.
            if (e.RowIndex >= 0)
            {
                AcceptForm();
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            HandleSearch();
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            HandleClear();
        }
    }
}
