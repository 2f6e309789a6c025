// Replacement for the OLE DB Service Components (MSDASC) Data Link dialog, which does not exist
// outside Windows. PromptNew and PromptEdit ask for the connection string in a small Windows Forms
// dialog and hand it back on an ADODB connection, as the Data Link Properties dialog does; Cancel
// gives null (PromptNew) or false (PromptEdit). Only the members the add-in calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace MSDASC
{
	public interface IDataSourceLocator
	{
		object PromptNew();

		bool PromptEdit(ref object ppADOConnection);
	}

	public class DataLinksClass : IDataSourceLocator
	{
		public virtual object PromptNew()
		{
			string connectionString = prompt("");
			if (connectionString == null)
				return null;
			ADODB.ConnectionClass connection = new ADODB.ConnectionClass();
			connection.ConnectionString = connectionString;
			return connection;
		}

		public virtual bool PromptEdit(ref object ppADOConnection)
		{
			ADODB._Connection connection = (ADODB._Connection) ppADOConnection;
			string connectionString = prompt(connection.ConnectionString);
			if (connectionString == null)
				return false;
			connection.ConnectionString = connectionString;
			return true;
		}

		/// <summary>Shows the dialog; returns the entered text, or null when it is cancelled.</summary>
		private static string prompt(string initial)
		{
			using (Form form = new Form())
			{
				form.Text = "Data Link Properties";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ClientSize = new Size(420, 96);
				Label label = new Label();
				label.Text = "Connection string:";
				label.SetBounds(9, 9, 400, 16);
				TextBox text = new TextBox();
				text.Text = initial == null ? "" : initial;
				text.SetBounds(9, 28, 402, 20);
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(255, 62, 75, 23);
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(336, 62, 75, 23);
				form.Controls.AddRange(new Control[] { label, text, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				return form.ShowDialog() == DialogResult.OK ? text.Text : null;
			}
		}
	}
}
