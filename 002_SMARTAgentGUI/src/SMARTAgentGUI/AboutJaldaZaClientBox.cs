#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace SMARTAgentGUI {
	/// <summary>
	/// The About dialog: product name and version.
	/// </summary>
	public class AboutJaldaZaClientBox : Form {
		public AboutJaldaZaClientBox() {
			Label lblProduct = new Label();
			lblProduct.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion;
			lblProduct.TextAlign = ContentAlignment.MiddleCenter;
			lblProduct.Dock = DockStyle.Fill;
			Button btnOk = new Button();
			btnOk.Text = "OK";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Dock = DockStyle.Bottom;
			Controls.Add(lblProduct);
			Controls.Add(btnOk);
			AcceptButton = btnOk;
			ClientSize = new Size(280, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "About " + Application.ProductName;
		}
	}
}
