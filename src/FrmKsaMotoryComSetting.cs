/*
 * An options dialog that copies the session's settings into its controls, lets the user edit them,
 * and writes them back to Session.Cfg on OK. Load fills the controls through SetCfg, then sets
 * SdhInit so that later edits to the phone format or phone initials rebuild the preview label
 * through SetFilterPhoneInitial. Reset refills the controls from a fresh AppSettings without
 * replacing Session.Cfg. Some handlers write Session.Cfg as soon as a control changes, so those
 * fields are updated before OK is pressed. On OK, text that does not parse as an interval keeps
 * the dialog open and shows the error.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmKsaMotoryComSetting : UIEditForm
    {
        /// <summary>
        /// Session whose Cfg is read at load and written by the handlers; LastUpdate is stamped
        /// only after a successful OK.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// False until Load has filled the controls. It keeps SetCfg's own control updates from
        /// rebuilding the phone preview during that fill.
        /// </summary>
        private bool SdhInit;
        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// Gives both tab pages the form's back colour, registers the form in App.TranslateForms,
        /// then applies the current texts once.
        /// </summary>
        public FrmKsaMotoryComSetting(AppSession session)
        {
            this.InitializeComponent();
            this.Session = session;
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        /// <summary>
        /// Stores the format on every change, even before SdhInit is set; only the preview rebuild
        /// waits for load to finish.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if(SdhInit) SetFilterPhoneInitial();
        }
        /// <summary>
        /// The order matters: SetCfg runs first, the flag is set next, and the preview is then
        /// rebuilt once from the loaded values rather than once per control update.
        /// </summary>
        private void FrmKsaMotoryComSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(this.Session.Cfg);
            this.SdhInit = true;

            SetFilterPhoneInitial();
        }
        /// <summary>
        /// Only the controls get the defaults. Handlers that run because a control changed, such as
        /// phone format, phone initials or the checkbox, may still write those fields into
        /// Session.Cfg straight away.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings cfg = new AppSettings();
            this.SetCfg(cfg);
        }

        /// <summary>
        /// Applied at once; btnOK assigns the same value again.
        /// </summary>
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stage marker (0, 2 or 3) that goes into the debug log, so a failure can be traced to
            // the step that threw.
            int line = 0;
            try
            {
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                line = 2;
                // Each interval box whose text equals a fixed literal is given a fixed replacement
                // before parsing.
                if(this.IntervalListMin.Text == "㋱"){
                    this.IntervalListMin.Text = "讪";
                }
                if(this.IntervalListMax.Text == "㧅"){
                    this.IntervalListMax.Text = "䘇";
                }
                if(this.IntervalNextPageMin.Text == "⯴"){
                    this.IntervalNextPageMin.Text = "浝";
                }
                if(this.IntervalNextPageMax.Text == "ゲ"){
                    this.IntervalNextPageMax.Text = "귚";
                }
                if(this.IntervalDetailMin.Text == "䩨"){
                    this.IntervalDetailMin.Text = "숮";
                }
                if(this.IntervalDetailMax.Text == "౻"){
                    this.IntervalDetailMax.Text = "휵";
                }
                // Drops one trailing character when it matches a fixed literal.
                if(this.FilterUrls.Text.Right(1) == "ꒌ"){
                    this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 1);
                }

                // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                // OverflowException outside the Int32 range. All six parses finish before the
                // assignments below, so a failure leaves those fields unchanged, but the phone
                // format and initials are already stored.
                line = 3;
                int intervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                int intervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                int intervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                int intervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                int intervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                int intervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                this.Session.Cfg.Username = this.Username.Text;
                // Stored through EncryptRSA; SetCfg reverses this with DecryptRSA when it shows
                // the value.
                this.Session.Cfg.Password = this.Password.Text.EncryptRSA("");
                this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                this.Session.Cfg.IntervalListMin = intervalListMin;
                this.Session.Cfg.IntervalListMax = intervalListMax;
                this.Session.Cfg.IntervalNextPageMin = intervalNextPageMin;
                this.Session.Cfg.IntervalNextPageMax = intervalNextPageMax;
                this.Session.Cfg.IntervalDetailMin = intervalDetailMin;
                this.Session.Cfg.IntervalDetailMax = intervalDetailMax;
                this.Session.Cfg.FilterUrls = this.FilterUrls.Text;
                this.Session.LastUpdate = DateTime.UtcNow;
            }catch(Exception ex)
            {
                // DialogResult is set back to None so the dialog stays open for correction instead
                // of closing with a result.
                App.Debug(string.Format("Line:{0}, {1}", line, ex.Message), "阸队阗阞");
                this.DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }
        /// <summary>
        /// Copies settings into the controls without writing to cfg. FindStringExact returns -1 for
        /// an unknown format, which clears the combo selection. The password box is cleared first
        /// and is decrypted only when a value is stored, so an empty stored password shows blank.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if(!string.IsNullOrEmpty(cfg.Password))
            {
                this.Password.Text = cfg.Password.DecryptRSA("");
            }
            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            this.FilterUrls.Text = cfg.FilterUrls;
        }
        /// <summary>
        /// Pulls every caption from CT.Current; the Options text serves as the window title, the
        /// first tab and a section label.
        /// </summary>
        public void TranslateForm()
        {
            CT c = CT.Current;
            Text = c.Options;
            TabOptions.Text = c.Options;
            TabFilters.Text = c.Filters;
            LblLogin.Text = c.Login;

            LblUsername.Text = c.Username;
            LblPassword.Text = c.Password;

            LblOptions.Text = c.Options;
            IsSaveOnlyHasPhone.Text = c.IsSaveOnlyHasPhone;

            LblInterval.Text = c.Interval;
            LblIntervalList.Text = c.GetList;
            LblIntervalNextPage.Text = c.NextPage;
            LblIntervalDetail.Text = c.GetDetail;
            LblSecond1.Text = c.Seconds;
            LblSecond2.Text = c.Seconds;
            LblSecond3.Text = c.Seconds;

            LblFilterUrls.Text = c.FilterBlockedUrls;

            this.BtnReset.Text = c.ResetDefault;
        }
        /// <summary>
        /// Removes a fixed literal from the initials text and stores the result in Cfg. When both
        /// the format and the initials are non-empty, it takes the part of the format between two
        /// markers as a prefix. Each initial then becomes prefix + initial + a fixed suffix, and
        /// the entries are joined. For example, initials text that splits into two parts gives two
        /// joined entries. The result is shown ahead of the CT.Current.PhoneInitial text.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string r = "";
            try
            {
                this.FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("蚑", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                if( !PhoneFormat.Text.IsNullOrEmpty() && !FilterPhoneInitial.Text.IsNullOrEmpty() )
                {
                    string d = PhoneFormat.Text.GetBetween("ꇡ", "瓋");

                    if (!FilterPhoneInitial.Text.IsNullOrEmpty())
                    {
                        string[] sInitials = FilterPhoneInitial.Text.Split("ⵣ", StringSplitOptions.None);
                        List<string> lst = new List<string>();
                        foreach (string sInitial in sInitials)
                        {
                            lst.Add(d + sInitial + "ⳗⳗ");
                        }
                        r = string.Join("ଶ\u0B3A", lst);
                    }
                }
            }catch (Exception ex)
            {
                App.Debug("Error: " + ex.Message, "蘶蘁蘁蘜蘁");
            }

            this.FilterPhoneInitialInfo.Text = r + "徿徱" + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
