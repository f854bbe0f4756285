/*
 * Builds a fixed-size modal dialog with a prompt, a drop-down of every value of an enum type, and
 * OK and Cancel buttons. The constructor lays the dialog out once; ShowInputBox then preselects
 * the caller's value, blocks until the dialog closes, and writes the selection back through the
 * ref argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkyLinkApp
{
    /// <summary>
    ///     Displays a dialog with a message, a selection list and a OK, Cancel button.
    /// </summary>
    internal class SelectListbox
    {
        #region Public Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="SelectListbox" /> class.
        /// </summary>
        public SelectListbox(string title, string promptText, Enum selectListEnum)
        {
            form.Text = title;
            label.Text = promptText;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            selectListComboBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            // Only the type of selectListEnum matters: the list holds every member of that enum,
            // whichever member was passed.
            selectListComboBox.DataSource = Enum.GetValues(selectListEnum.GetType());

            label.AutoSize = true;
            selectListComboBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, selectListComboBox, buttonOk, buttonCancel });
            // The client size is set before the controls are added and the width is changed
            // afterwards, so the anchored controls adjust. A short label gives a width of 300,
            // moving OK to x 132 and Cancel to 213 and narrowing the list to 276; a label ending
            // at 500 gives 510 and shifts the buttons right by 114.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel; each button's DialogResult closes the
            // modal form with that result.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
        }

        #endregion Public Constructors

        #region Public Methods

        public DialogResult ShowInputBox(ref object value)
        {
            selectListComboBox.SetSelectedItem(value);
            DialogResult dialogResult = form.ShowDialog();
            // value is overwritten with the selection even when the user cancels, so only the
            // returned DialogResult tells whether the choice was confirmed.
            value = selectListComboBox.GetSelectedItem(null);

            return dialogResult;
        }

        #endregion Public Methods

        #region Private Fields

        /// <summary>
        /// Created during field initialization, before the constructor body configures them.
        /// </summary>
        private readonly Button buttonCancel = new Button();
        private readonly Button buttonOk = new Button();
        private readonly Form form = new Form();
        private readonly Label label = new Label();
        private readonly ComboBox selectListComboBox = new ComboBox();

        #endregion Private Fields
    }
}
