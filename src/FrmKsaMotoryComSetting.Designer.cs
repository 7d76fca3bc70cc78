using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmKsaMotoryComSetting
    {
        private void InitializeComponent()
        {
            T Add<T>(Control parent, T c, string name, int x, int y, int width) where T : Control
            {
                c.Name = name;
                c.Location = new Point(x, y);
                c.Width = width;
                parent.Controls.Add(c);
                return c;
            }

            this.SuspendLayout();
            this.ClientSize = new Size(480, 520);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
            this.TabOptions = new TabPage { Name = "TabOptions" };
            this.TabFilters = new TabPage { Name = "TabFilters" };
            this.Tab1.TabPages.Add(this.TabOptions);
            this.Tab1.TabPages.Add(this.TabFilters);
            this.Controls.Add(this.Tab1);
            this.Tab1.BringToFront();

            this.LblLogin = Add(this.TabOptions, new UILabel(), "LblLogin", 10, 10, 440);
            this.LblUsername = Add(this.TabOptions, new UILabel(), "LblUsername", 20, 40, 130);
            this.Username = Add(this.TabOptions, new UITextBox(), "Username", 160, 40, 280);
            this.LblPassword = Add(this.TabOptions, new UILabel(), "LblPassword", 20, 70, 130);
            this.Password = Add(this.TabOptions, new UITextBox(), "Password", 160, 70, 280);

            this.LblOptions = Add(this.TabOptions, new UILabel(), "LblOptions", 10, 110, 440);
            this.IsSaveOnlyHasPhone = Add(this.TabOptions, new UICheckBox(), "IsSaveOnlyHasPhone", 20, 140, 420);
            this.LblPhoneFormat = Add(this.TabOptions, new UILabel { Text = "Phone format" }, "LblPhoneFormat", 20, 170, 130);
            this.PhoneFormat = Add(this.TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "PhoneFormat", 160, 170, 280);
            this.PhoneFormat.Items.AddRange(new object[] { "05XXXXXXXX", "5XXXXXXXX", "9665XXXXXXXX", "+9665XXXXXXXX", "+966 5X XXX XXXX" });
            this.LblFilterPhoneInitial = Add(this.TabOptions, new UILabel { Text = "Phone initials" }, "LblFilterPhoneInitial", 20, 200, 130);
            this.FilterPhoneInitial = Add(this.TabOptions, new UITextBox(), "FilterPhoneInitial", 160, 200, 280);
            this.FilterPhoneInitialInfo = Add(this.TabOptions, new UILabel(), "FilterPhoneInitialInfo", 160, 228, 280);
            this.FilterPhoneInitialInfo.Height = 36;

            this.LblInterval = Add(this.TabOptions, new UILabel(), "LblInterval", 10, 275, 440);
            this.LblIntervalList = Add(this.TabOptions, new UILabel(), "LblIntervalList", 20, 305, 130);
            this.IntervalListMin = Add(this.TabOptions, new UITextBox(), "IntervalListMin", 160, 305, 60);
            this.LblIntervalListTo = Add(this.TabOptions, new UILabel { Text = "to" }, "LblIntervalListTo", 225, 305, 30);
            this.IntervalListMax = Add(this.TabOptions, new UITextBox(), "IntervalListMax", 260, 305, 60);
            this.LblSecond1 = Add(this.TabOptions, new UILabel(), "LblSecond1", 325, 305, 110);
            this.LblIntervalNextPage = Add(this.TabOptions, new UILabel(), "LblIntervalNextPage", 20, 335, 130);
            this.IntervalNextPageMin = Add(this.TabOptions, new UITextBox(), "IntervalNextPageMin", 160, 335, 60);
            this.LblIntervalNextPageTo = Add(this.TabOptions, new UILabel { Text = "to" }, "LblIntervalNextPageTo", 225, 335, 30);
            this.IntervalNextPageMax = Add(this.TabOptions, new UITextBox(), "IntervalNextPageMax", 260, 335, 60);
            this.LblSecond2 = Add(this.TabOptions, new UILabel(), "LblSecond2", 325, 335, 110);
            this.LblIntervalDetail = Add(this.TabOptions, new UILabel(), "LblIntervalDetail", 20, 365, 130);
            this.IntervalDetailMin = Add(this.TabOptions, new UITextBox(), "IntervalDetailMin", 160, 365, 60);
            this.LblIntervalDetailTo = Add(this.TabOptions, new UILabel { Text = "to" }, "LblIntervalDetailTo", 225, 365, 30);
            this.IntervalDetailMax = Add(this.TabOptions, new UITextBox(), "IntervalDetailMax", 260, 365, 60);
            this.LblSecond3 = Add(this.TabOptions, new UILabel(), "LblSecond3", 325, 365, 110);
            this.BtnReset = Add(this.TabOptions, new UISymbolButton(), "BtnReset", 20, 410, 180);
            this.BtnReset.Height = 30;

            this.LblFilterUrls = Add(this.TabFilters, new UILabel(), "LblFilterUrls", 10, 10, 440);
            this.FilterUrls = Add(this.TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, "FilterUrls", 10, 40, 445);
            this.FilterUrls.Height = 380;

            this.Load += this.FrmKsaMotoryComSetting_Load;
            this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
            this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
            this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
            this.BtnReset.Click += this.BtnReset_Click;
            this.btnOK.Click += this.btnOK_Click;
            this.ResumeLayout(false);
        }
    }
}
