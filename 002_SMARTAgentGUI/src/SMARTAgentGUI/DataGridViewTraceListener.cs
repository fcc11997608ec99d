#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

#endregion

namespace SMARTAgentGUI {
	/// <summary>
	/// Shows each traced log entry ("date time&lt;TAB&gt;type&lt;TAB&gt;message") as a row of a grid in virtual mode.
	/// Entries may come from any thread; the grid is updated on the form's thread without blocking the caller.
	/// </summary>
	public class DataGridViewTraceListener : TraceListener {
		private readonly Form _form;
		private readonly DataGridView _grid;
		private readonly List<string[]> _entries = new List<string[]>();

		public DataGridViewTraceListener(Form form, DataGridView grid) {
			_form = form;
			_grid = grid;
			_grid.CellValueNeeded += new DataGridViewCellValueEventHandler(OnCellValueNeeded);
		}

		public override void Write(string message) {
			string text = message.TrimEnd('\r', '\n');
			string[] entry = text.Split(new char[] { '\t' }, 3);
			if (entry.Length < 3) {
				entry = new string[] { String.Empty, String.Empty, text };
			}
			lock (_entries) {
				_entries.Add(entry);
			}
			if (_form.IsHandleCreated) {
				_form.BeginInvoke(new MethodInvoker(ShowEntries));
			} else {
				ShowEntries();
			}
		}

		public override void WriteLine(string message) {
			Write(message);
		}

		public void ClearGridView() {
			lock (_entries) {
				_entries.Clear();
			}
			ShowEntries();
		}

		private void ShowEntries() {
			lock (_entries) {
				_grid.RowCount = _entries.Count;
			}
		}

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			lock (_entries) {
				if (e.RowIndex < _entries.Count) {
					e.Value = _entries[e.RowIndex][e.ColumnIndex];
				}
			}
		}
	}
}
