using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace CyleRio.Library
{
    public static class WebControlHelper
    {
        public static void BindGridView<T>(GridView gridView, List<T> list, Type type)
        {
            gridView.DataSource = list;
            gridView.DataBind();
        }

        /// <summary>
        /// The index of the column whose header text is the caption, -1 when none is.
        /// </summary>
        public static int GetColumnIndexByCaption(GridView gridView, string caption)
        {
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if (gridView.Columns[i].HeaderText == caption)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The data keys, comma-separated, of the rows whose check box of that ID in that cell is checked.
        /// </summary>
        public static string GetGridViewSelectedItemValues(GridView gridView, int cellIndex, string checkBoxId)
        {
            List<string> values = new List<string>();
            foreach (GridViewRow row in gridView.Rows)
            {
                CheckBox checkBox = row.Cells[cellIndex].FindControl(checkBoxId) as CheckBox;
                if (checkBox != null && checkBox.Checked)
                    values.Add(gridView.DataKeys[row.RowIndex].Value.ToString());
            }
            return string.Join(",", values);
        }
    }
}
