/*
 * Stand-in for the SunnyUI control library, which no package registry here serves. It holds only what
 * the program uses: each control is a thin subclass of its Windows Forms twin, and UIEditForm is a
 * Form with an OK and a Cancel button at its foot.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    public class UIEditForm : Form
    {
        protected Button btnOK;

        public UIEditForm()
        {
            Panel foot = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Size = new System.Drawing.Size(90, 30) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Size = btnOK.Size };
            foot.Controls.Add(btnOK);
            foot.Controls.Add(btnCancel);
            foot.Resize += (s, e) =>
            {
                btnCancel.Location = new System.Drawing.Point(foot.Width - 100, 7);
                btnOK.Location = new System.Drawing.Point(foot.Width - 200, 7);
            };
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
