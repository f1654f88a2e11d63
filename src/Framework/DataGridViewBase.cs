using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// A grid showing the rows of a DataTable in the columns its designer sets.
    /// </summary>
    public class DataGridViewBase : DataGridView
    {
        public DataGridViewBase()
        {
            this.AutoGenerateColumns = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Read only, whole rows selected one at a time.
        /// </summary>
        public void SetDefaultsForADataGridView()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.ReadOnly = true;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Raises SelectionChanged only when a row is highlighted: binding a data source raises it first with none.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            if (HighlightedDataRowView(this) != null)
            {
                base.OnSelectionChanged(e);
            }
        }

        public DataRow GetHighlightedDataRowFromDataGridView()
        {
            return GetHighlightedDataRowFromDataGridView(this);
        }

        public static DataRow GetHighlightedDataRowFromDataGridView(DataGridView dataGridView)
        {
            DataRowView dataRowView = HighlightedDataRowView(dataGridView);

            if (dataRowView == null)
            {
                throw new Exception("No row is highlighted");
            }

            return dataRowView.Row;
        }

        private static DataRowView HighlightedDataRowView(DataGridView dataGridView)
        {
            DataGridViewRow gridRow = dataGridView.CurrentRow;

            if (gridRow == null && dataGridView.SelectedRows.Count > 0)
            {
                gridRow = dataGridView.SelectedRows[0];
            }

            return gridRow == null ? null : gridRow.DataBoundItem as DataRowView;
        }

        public void SetRowVisibleInDataGridView(DataRow dataRow)
        {
            SetRowVisibleInDataGridView(this, dataRow);
        }

        /// <summary>
        /// Scrolls to the grid row showing the data row and highlights it.
        /// </summary>
        public static void SetRowVisibleInDataGridView(DataGridView dataGridView, DataRow dataRow)
        {
            foreach (DataGridViewRow gridRow in dataGridView.Rows)
            {
                DataRowView dataRowView = gridRow.DataBoundItem as DataRowView;

                if (dataRowView != null && dataRowView.Row == dataRow)
                {
                    dataGridView.CurrentCell = gridRow.Cells[0];
                    gridRow.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// The data rows of the highlighted grid rows, in grid order.
        /// </summary>
        public ArrayList GetSelectedDataRows()
        {
            ArrayList dataRows = new ArrayList();

            foreach (DataGridViewRow gridRow in this.Rows)
            {
                DataRowView dataRowView = gridRow.DataBoundItem as DataRowView;

                if (gridRow.Selected && dataRowView != null)
                {
                    dataRows.Add(dataRowView.Row);
                }
            }

            return dataRows;
        }
    }
}
