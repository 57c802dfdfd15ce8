using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public partial class MainForm3
    {
        /// <summary>
        /// A double click on a row opens its output, as the row menu's open item does.
        /// </summary>
        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < this.fileGroups.Count)
            {
                this.OnRowMenuItemClicked(this.viewFifthItem, e);
            }
        }

        /// <summary>
        /// A right click on a row that is not selected selects that row alone, so the menu that
        /// opens acts on it.
        /// </summary>
        private void SelectRowOnRightClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !this.fileGrid.Rows[e.RowIndex].Selected)
            {
                this.fileGrid.ClearSelection();
                this.fileGrid.Rows[e.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Shows the cell's tool tip text, when it has one, next to the pointer.
        /// </summary>
        private void ShowCellToolTip(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            string text = this.fileGrid[e.ColumnIndex, e.RowIndex].ToolTipText;
            if (text != "")
            {
                this.toolTip.Show(text, this.fileGrid, this.fileGrid.PointToClient(Cursor.Position));
            }
        }

        private void HideCellToolTip(object sender, DataGridViewCellEventArgs e)
        {
            this.toolTip.Hide(this.fileGrid);
        }

        /// <summary>
        /// Rows are drawn without the focus rectangle.
        /// </summary>
        private void SuppressRowPaintParts(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// A click below the last row clears the selection.
        /// </summary>
        private void ClearSelectionBelowRows(object sender, MouseEventArgs e)
        {
            if (this.fileGrid.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
            {
                this.fileGrid.ClearSelection();
            }
        }

        /// <summary>
        /// The grid draws itself; nothing is drawn over it.
        /// </summary>
        private void HandlePaint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the grid column of the clicked item: the column menu lists the
        /// columns in their order.
        /// </summary>
        private void OnColumnMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !item.Checked;
            this.fileGrid.Columns[this.previewContextMenu.Items.IndexOf(item)].Visible = item.Checked;
        }

        /// <summary>
        /// Writes every row's output folder and file name again from its group and repaints
        /// the grid; with clearSelection the selection is cleared as well.
        /// </summary>
        private void RefreshGridRows(bool clearSelection)
        {
            for (int i = 0; i < this.fileGroups.Count && i < this.fileGrid.RowCount; i++)
            {
                this.fileGrid[this.columnTarget.Index, i].Value = this.FormatFolder(Path.GetDirectoryName(this.fileGroups[i].OutputPath));
                this.fileGrid[this.columnFormat.Index, i].Value = Path.GetFileName(this.fileGroups[i].OutputPath);
            }
            if (clearSelection)
            {
                this.fileGrid.ClearSelection();
            }
            this.fileGrid.Invalidate();
        }

        /// <summary>
        /// Writes a percent into the row's progress cell.
        /// </summary>
        private void SetProgress(int row, int percent)
        {
            this.fileGrid[this.progressGridModel.Index, row].Value = percent;
        }

        /// <summary>
        /// Writes a number of seconds into a time cell as hours, minutes and seconds.
        /// </summary>
        private void SetTimeCell(int column, int row, int seconds)
        {
            this.fileGrid[column, row].Value = TimeSpan.FromSeconds(seconds).ToString();
        }

        /// <summary>
        /// Writes the speed a helper reports into the row's rate cell.
        /// </summary>
        private void UpdateRate(int row, float rate, int priority)
        {
            this.fileGrid[this.columnChannels.Index, row].Value = rate.ToString();
        }

        /// <summary>
        /// Writes the size of the output so far into the row's size cell.
        /// </summary>
        private void UpdateSizes(int row, long limit, long total, long balance)
        {
            this.fileGrid[this.columnSampleRate.Index, row].Value = total.ToString();
        }

        /// <summary>
        /// A folder as the destination column shows it: with a separator at its end.
        /// </summary>
        private string FormatFolder(string folder)
        {
            return this.AppendSeparator(folder);
        }

        /// <summary>
        /// A folder typed into the path options, without surrounding blanks.
        /// </summary>
        private string TrimFolder(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// The full form of a folder with a separator at its end, so that a relative path
        /// resolves inside it and a file name can follow it.
        /// </summary>
        private string NormalizePath(string folder)
        {
            return this.AppendSeparator(Path.GetFullPath(folder));
        }

        /// <summary>
        /// The path with a directory separator at its end; an empty path stays empty.
        /// </summary>
        private string AppendSeparator(string path)
        {
            if (path == "" || path.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                return path;
            }
            return path + Path.DirectorySeparatorChar;
        }
    }
}
