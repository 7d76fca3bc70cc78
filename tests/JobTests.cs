/*
 * Drives the settings form through its controls, found by name, and checks what reaches the
 * AppSession's Cfg. Each test builds a session, opens the form with Show so that its Load handler
 * fills the controls, then edits controls or clicks buttons and reads the settings back. Edits to
 * the phone format, the initials and the phone-only box reach Cfg at once, and other fields are
 * checked after OK. Tests that change static state, Console.Out or CT.Current, restore it in a
 * finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Show, unlike construction alone, raises Load, which fills the controls from session.Cfg.
        /// The caller disposes the returned form, which each using block here does.
        /// </summary>
        static FrmKsaMotoryComSetting Open(AppSession session)
        {
            FrmKsaMotoryComSetting form = new FrmKsaMotoryComSetting(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested controls as well, so controls on tab pages are found. With no match, [0]
        /// throws IndexOutOfRangeException; a control of another type throws InvalidCastException.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static AppSession NewSession()
        {
            return new AppSession("KsaMotoryCom", "KSA Motory", new AppSettings());
        }

        [Fact]
        public void OpenShowsTheSessionSettings()
        {
            // Each field differs from its default. The password is stored as RSA ciphertext made
            // with the program's own key, so the form must decrypt it to show "secret".
            AppSettings cfg = new AppSettings
            {
                Username = "user1", Password = "secret".EncryptRSA(""), PhoneFormat = "05XXXXXXXX", FilterPhoneInitial = "50",
                IsSaveOnlyHasPhone = true, IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4,
                IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 9, FilterUrls = "a.com\r\nb.com"
            };
            using (FrmKsaMotoryComSetting form = Open(new AppSession("c", "n", cfg)))
            {
                Assert.Equal("user1", Get<TextBox>(form, "Username").Text);
                Assert.Equal("secret", Get<TextBox>(form, "Password").Text);
                Assert.Equal("05XXXXXXXX", Get<ComboBox>(form, "PhoneFormat").SelectedItem);
                Assert.Equal("50", Get<TextBox>(form, "FilterPhoneInitial").Text);
                Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                string[] names = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
                Assert.Equal(new[] { "2", "3", "4", "6", "7", "9" }, Array.ConvertAll(names, n => Get<TextBox>(form, n).Text));
                Assert.Equal("a.com\r\nb.com", Get<TextBox>(form, "FilterUrls").Text);
                // The info label must start with the initials and end with the
                // CT.Current.PhoneInitial text.
                string info = Get<Label>(form, "FilterPhoneInitialInfo").Text;
                Assert.StartsWith("50", info);
                Assert.EndsWith(CT.Current.PhoneInitial, info);
            }
        }

        [Fact]
        public void PhoneFormatAndInitialsAreWrittenAtOnce()
        {
            AppSession session = NewSession();
            using (FrmKsaMotoryComSetting form = Open(session))
            {
                ComboBox format = Get<ComboBox>(form, "PhoneFormat");
                // Index 1 is the second format the designer adds. Cfg must hold the combo's text
                // with no OK click.
                format.SelectedIndex = 1;
                Assert.Equal(format.Text, session.Cfg.PhoneFormat);
                // Setting Text raises TextChanged, which must both store the initials and rewrite
                // the info label.
                Get<TextBox>(form, "FilterPhoneInitial").Text = "55";
                Assert.Equal("55", session.Cfg.FilterPhoneInitial);
                string info = Get<Label>(form, "FilterPhoneInitialInfo").Text;
                Assert.StartsWith("55", info);
                Assert.EndsWith(CT.Current.PhoneInitial, info);
            }
        }

        [Fact]
        public void SaveOnlyHasPhoneBoxIsWrittenAtOnce()
        {
            AppSession session = NewSession();
            using (FrmKsaMotoryComSetting form = Open(session))
            {
                CheckBox box = Get<CheckBox>(form, "IsSaveOnlyHasPhone");
                // The box is checked both ways, so Cfg must follow every change of the box.
                box.Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void OkSavesEveryFieldAndReopenShowsThePassword()
        {
            AppSession session = NewSession();
            DateTime before = session.LastUpdate;
            using (FrmKsaMotoryComSetting form = Open(session))
            {
                Get<TextBox>(form, "Username").Text = "me";
                Get<TextBox>(form, "Password").Text = "pw";
                Get<TextBox>(form, "IntervalListMin").Text = "3";
                Get<TextBox>(form, "IntervalDetailMax").Text = "12";
                Get<TextBox>(form, "FilterUrls").Text = "x.com";
                // This pause lets LastUpdate after saving differ from the value read before,
                // despite the clock's coarse resolution.
                System.Threading.Thread.Sleep(20);
                // PerformClick runs btnOK_Click. The using block then disposes the form before the
                // settings are read.
                Get<Button>(form, "btnOK").PerformClick();
            }
            Assert.Equal("me", session.Cfg.Username);
            // The password is kept in encrypted form, yet a second form on the same session shows
            // "pw" again, so saving and loading use matching keys.
            Assert.NotEqual("pw", session.Cfg.Password);
            Assert.Equal(3, session.Cfg.IntervalListMin);
            Assert.Equal(12, session.Cfg.IntervalDetailMax);
            Assert.Equal("x.com", session.Cfg.FilterUrls);
            Assert.True(session.LastUpdate > before);
            using (FrmKsaMotoryComSetting form = Open(session))
            {
                Assert.Equal("pw", Get<TextBox>(form, "Password").Text);
            }
        }

        [Fact]
        public void OkWithAFieldThatIsNoNumberSavesNothingAndTellsTheUser()
        {
            AppSession session = NewSession();
            // Console output is captured because the failure is expected to be written to standard
            // output.
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            string told = null;
            try
            {
                using (FrmKsaMotoryComSetting form = Open(session))
                using (Timer closer = new Timer { Interval = 200 })
                {
                    // If the form opens another window during PerformClick, this timer, ticking on
                    // the UI thread, closes that window and keeps its title.
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                            if (box != form) { told = box.Text; box.Close(); }
                    };
                    closer.Start();
                    Get<TextBox>(form, "Username").Text = "me";
                    Get<TextBox>(form, "IntervalListMin").Text = "4";
                    Get<TextBox>(form, "IntervalListMax").Text = "many";
                    Get<Button>(form, "btnOK").PerformClick();
                    // DialogResult stays None, so the form remains open, and the other window must
                    // carry the form's own title.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Assert.Equal(form.Text, told);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            // The captured output must contain this marker. Cfg still holds its defaults, so not
            // even Username, typed before the bad field, was saved.
            Assert.Contains("Line:3", output.ToString());
            AppSettings defaults = new AppSettings();
            Assert.Equal(defaults.Username, session.Cfg.Username);
            Assert.Equal(defaults.IntervalListMin, session.Cfg.IntervalListMin);
        }

        [Fact]
        public void OkWithNoBlockedUrlsSavesAnEmptyList()
        {
            AppSession session = NewSession();
            // The old list is set before opening so that the form shows it. Clearing the box and
            // clicking OK must store an empty string rather than keep old.com.
            session.Cfg.FilterUrls = "old.com";
            using (FrmKsaMotoryComSetting form = Open(session))
            {
                Get<TextBox>(form, "FilterUrls").Text = "";
                Get<Button>(form, "btnOK").PerformClick();
            }
            Assert.Equal("", session.Cfg.FilterUrls);
        }

        [Fact]
        public void ResetShowsTheDefaults()
        {
            AppSettings defaults = new AppSettings();
            using (FrmKsaMotoryComSetting form = Open(NewSession()))
            {
                Get<TextBox>(form, "Username").Text = "me";
                Get<TextBox>(form, "IntervalNextPageMax").Text = "30";
                Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
                // Reset puts the defaults back into the controls. Only what the form shows is
                // checked, not session.Cfg.
                Get<Button>(form, "BtnReset").PerformClick();
                Assert.Equal(defaults.Username, Get<TextBox>(form, "Username").Text);
                Assert.Equal(defaults.IntervalNextPageMax.ToString(), Get<TextBox>(form, "IntervalNextPageMax").Text);
                Assert.Equal(defaults.IsSaveOnlyHasPhone, Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal(defaults.FilterPhoneInitial, Get<TextBox>(form, "FilterPhoneInitial").Text);
            }
        }

        [Fact]
        public void TranslateFormPutsTheCurrentTextsOnTheForm()
        {
            // CT.Current is static and shared with other tests, so it is saved here and restored
            // in finally.
            CT english = CT.Current;
            try
            {
                using (FrmKsaMotoryComSetting form = Open(NewSession()))
                {
                    // Opening the form registers it in App.TranslateForms.
                    Assert.Contains(form, App.TranslateForms);
                    CT.Current = new CT { Options = "Optionen", Filters = "Filter", Username = "Benutzer", IsSaveOnlyHasPhone = "Nur mit Telefon", Seconds = "Sekunden", ResetDefault = "Zuruecksetzen" };
                    // TranslateForm copies CT.Current onto the form. Options becomes the title,
                    // and the other texts go to the tab, labels, check box and button checked
                    // below.
                    form.TranslateForm();
                    Assert.Equal("Optionen", form.Text);
                    Assert.Equal("Filter", Get<TabPage>(form, "TabFilters").Text);
                    Assert.Equal("Benutzer", Get<Label>(form, "LblUsername").Text);
                    Assert.Equal("Nur mit Telefon", Get<CheckBox>(form, "IsSaveOnlyHasPhone").Text);
                    Assert.Equal("Sekunden", Get<Label>(form, "LblSecond3").Text);
                    Assert.Equal("Zuruecksetzen", Get<Button>(form, "BtnReset").Text);
                }
            }
            finally
            {
                CT.Current = english;
            }
        }

        [Fact]
        public void SetDataHandsInTheListsAndRefreshesLastUpdate()
        {
            AppSession session = NewSession();
            DateTime before = session.LastUpdate;
            // This pause makes the refreshed LastUpdate strictly later than the value read before.
            System.Threading.Thread.Sleep(20);
            var results = new System.Collections.Generic.List<Lead> { new Lead() };
            var logs = new System.Collections.Generic.List<Log> { new Log() };
            session.SetData(results, logs);
            // SetData keeps the caller's own lists, the same instances, and stamps LastUpdate in
            // UTC.
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate > before);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        }
    }
}
