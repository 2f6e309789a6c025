/*
 * Modal single-line text prompt. The static show method builds a private InputForm, which lays out
 * a prompt label, a text box and OK and Cancel buttons from sizes and positions given by the
 * localized resource loader. It then runs ShowDialog, which blocks until the form closes. The
 * typed text comes back when the dialog ends with OK and null for any other result, so callers
 * must tell null apart from an empty entry.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.foundation
{
	public class InputBox
	{
		private class InputForm : System.Windows.Forms.Form
		{
            /// <summary>
            /// The only control kept in a field, because showInputForm reads its text after the
            /// dialog closes; the label and buttons are reachable only through Controls.
            /// </summary>
            private System.Windows.Forms.TextBox m_inputEdit;
            public InputForm(string prompt, string title, string defaultValue, int maxLength)
            {
                Button oKButton = new Button();
                Button cancelButton = new Button();
                Label promptLabel = new Label();
                ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
                m_inputEdit = new System.Windows.Forms.TextBox();

                this.Text = title;
                // With AcceptButton and CancelButton both set, Enter triggers OK and Escape
                // triggers Cancel even while the text box has focus.
                this.AcceptButton = oKButton;

                this.AutoScaleBaseSize = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_AUTOSCALE_SIZE_X, 5),
                                                  resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_AUTOSCALE_SIZE_Y, 13));
                this.CancelButton = cancelButton;
                // Default layout in a 363 by 90 client area: OK spans x 283 to 358 and the text
                // box x 5 to 358, both leaving a 5-pixel right margin; the prompt covers y 5 to 60
                // and the text box starts at y 65.
                this.ClientSize = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_CLIENT_SIZE_X, 363),
                                                          resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_CLIENT_SIZE_Y, 90));
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterScreen;

                oKButton.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_OK_BTN_LOC_X, 283),
                                                             resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_OK_BTN_LOC_Y, 5));
                oKButton.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_OK_BTN_SIZE_X, 75),
                                                        resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_OK_BTN_SIZE_Y, 23));
                oKButton.TabIndex = 0;
                oKButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.OK_BUTTON_TEXT);
                // Setting DialogResult on a button makes a click close the modal form with that
                // result, which showInputForm then checks.
                oKButton.DialogResult = DialogResult.OK;

                cancelButton.Location = new System.Drawing.Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_CNCL_BTN_LOC_X, 283),
                                                                 resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_CNCL_BTN_LOC_Y, 33));
                // Unlike every other measurement on this form, the Cancel button size is fixed at
                // 75 by 23 rather than read from the resource loader.
                cancelButton.Size = new System.Drawing.Size(75, 23);
                cancelButton.TabIndex = 1;
                cancelButton.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CANCEL_BUTTON_TEXT);
                cancelButton.DialogResult = DialogResult.Cancel;

                m_inputEdit.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_INPUT_EDIT_LOC_X, 5),
                                                 resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_INPUT_EDIT_LOC_Y, 65));
                m_inputEdit.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_INPUT_EDIT_SIZE_X, 353),
                                                           resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_INPUT_EDIT_SIZE_Y, 20));
                m_inputEdit.TabIndex = 2;
                m_inputEdit.Text = defaultValue;
                // SelectAll runs after Text is set, so the whole default value starts selected and
                // typing replaces it.
                m_inputEdit.SelectAll();
                // MaxLength limits only what the user types; a defaultValue longer than maxLength
                // is kept in full, and 0 removes the typing limit.
                m_inputEdit.MaxLength = maxLength;

                promptLabel.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_PRMPT_LBL_LOC_X, 5),
                                                 resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_PRMPT_LBL_LOC_Y, 5));
                promptLabel.Size = new System.Drawing.Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_PRMPT_LBL_SIZE_X, 273),
                                                           resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.FOUND_INPUTBOX_PRMPT_LBL_SIZE_Y, 55));
                promptLabel.TabIndex = 3;
                promptLabel.TabStop = false;
                promptLabel.Text = prompt;

                this.Controls.Clear();
                System.Windows.Forms.Control[] formControls = new System.Windows.Forms.Control[]{promptLabel, m_inputEdit, oKButton,
                    cancelButton};
                this.Controls.AddRange(formControls);
                // Tab order is OK 0, Cancel 1 and text box 2, with the label skipped, so this line
                // is what puts initial focus in the text box rather than on OK.
                this.ActiveControl = m_inputEdit;
            }
			
			public virtual string showInputForm()
			{
				string returnValue = (new StringBuilder("")).ToString();
				// Blocks until OK, Cancel, Enter, Escape or the close box ends the form.
				DialogResult dialogResult = this.ShowDialog();
				
				if (dialogResult == DialogResult.OK)
				{
					returnValue = m_inputEdit.Text;
				}
				else
				{
					returnValue = null;
				}
				
				return returnValue;
			}
		}
		
		public static string show(string prompt, string title, string defaultValue, int maxLength)
		{
			InputForm form = new InputForm(prompt, title, defaultValue, maxLength);
			string value = form.showInputForm();
			
			return value;
		}
	}
}
