namespace MITETOR.Utils
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Control helpers that are safe from any thread: each runs on the control's UI thread.
    /// </summary>
    public static class ExternalMethod
    {
        private static void Run(Control pControl, MethodInvoker pAction)
        {
            if (pControl.InvokeRequired)
            {
                pControl.Invoke(pAction);
            }
            else
            {
                pAction();
            }
        }

        public static void ClearRows(this DataGridView pGrid)
        {
            Run(pGrid, delegate { pGrid.Rows.Clear(); });
        }

        /// <summary>
        /// Removes the rows and the columns.
        /// </summary>
        public static void Clear(this DataGridView pGrid)
        {
            Run(pGrid, delegate
            {
                pGrid.Rows.Clear();
                pGrid.Columns.Clear();
            });
        }

        public static void AddRow(this DataGridView pGrid, params object[] pValues)
        {
            Run(pGrid, delegate { pGrid.Rows.Add(pValues); });
        }

        public static void SetValue(this DataGridView pGrid, int pColumn, int pRow, object pValue)
        {
            Run(pGrid, delegate { pGrid.Rows[pRow].Cells[pColumn].Value = pValue; });
        }

        public static void SetSelectedIndex(this ComboBox pCombo, int pIndex)
        {
            Run(pCombo, delegate { pCombo.SelectedIndex = pIndex; });
        }

        public static void SetText(this Control pControl, string pText)
        {
            Run(pControl, delegate { pControl.Text = pText; });
        }

        /// <summary>
        /// A ToolStripItem is not a control: it runs on the thread of the strip that holds it.
        /// </summary>
        public static void SetText(this ToolStripItem pItem, string pText)
        {
            Run(pItem.Owner, delegate { pItem.Text = pText; });
        }

        public static DialogResult ShowMessageBox(Control pOwner, string pText, string pCaption, MessageBoxButtons pButtons, MessageBoxIcon pIcon, MessageBoxDefaultButton pDefaultButton)
        {
            DialogResult lResult = DialogResult.None;
            Run(pOwner, delegate { lResult = MessageBox.Show(pOwner, pText, pCaption, pButtons, pIcon, pDefaultButton); });
            return lResult;
        }

        /// <summary>
        /// The last pLength characters of the string (all of it when shorter).
        /// </summary>
        public static string Right(string pValue, int pLength)
        {
            return pLength >= pValue.Length ? pValue : pValue.Substring(pValue.Length - pLength);
        }

        /// <summary>
        /// Stops the control's layout while text is appended; managed only, so it runs under Mono.
        /// </summary>
        public static void Suspend(this Control pControl)
        {
            pControl.SuspendLayout();
        }

        public static void Resume(this Control pControl)
        {
            pControl.ResumeLayout();
        }
    }
}
