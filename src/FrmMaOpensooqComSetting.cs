/*
 * Edits the session's AppSettings in a form: Load copies Session.Cfg into the controls, and the
 * phone format, save-only-with-phone and phone-initial handlers write their values straight back
 * to Session.Cfg. SdhInit stays false until Load has filled the controls, so the phone-initial
 * preview is not rebuilt while SetCfg is still assigning values. SetFilterPhoneInitial cleans the
 * initials text, stores it, and builds the preview label from the selected phone format and each
 * initial. The form registers itself in App.TranslateForms and sets its captions from the current
 * CT.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmMaOpensooqComSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Gates SetFilterPhoneInitial in the change handlers; Load sets it to true only after
        /// SetCfg has run.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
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

        public FrmMaOpensooqComSetting(AppSession session)
        {
            InitializeComponent();

            Session = session;

            // Copies the form's background onto both tab pages so they match it.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Registering before the first TranslateForm call lets the form be re-translated later
            // through App.TranslateForms as well as now.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            // During Load, SetCfg changes the selection while SdhInit is still false, so the
            // preview is not rebuilt here until Load has finished.
            if (SdhInit) this.SetFilterPhoneInitial();
        }

        private void FrmMaOpensooqComSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(Session.Cfg);
            SdhInit = true;
            // Builds the preview once after all controls are filled, since the gated handlers
            // skipped it during SetCfg.
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls from a fresh AppSettings, so the defaults show. Any handler that
            // writes to Session.Cfg then copies them there.
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) this.SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // Clears the box first so that, when the stored password is empty, no text is left
            // from an earlier SetCfg call such as before a reset.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;

            // Selects the item whose text exactly equals the stored format.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                // A non-empty stored value is passed through Extensions.DecryptRSA before it is
                // shown.
                this.Password.Text = Extensions.DecryptRSA(cfg.Password, "");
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

        public void TranslateForm()
        {
            CT CT = BaseConfig<CT>.Current;
            // The form title, the options tab and LblOptions all share the CT.Options text.
            this.Text = CT.Options;
            this.TabOptions.Text = CT.Options;
            this.TabFilters.Text = CT.Filters;
            this.LblLogin.Text = CT.Login;
            this.LblUsername.Text = CT.Username;
            this.LblPassword.Text = CT.Password;
            this.LblOptions.Text = CT.Options;
            this.IsSaveOnlyHasPhone.Text = CT.IsSaveOnlyHasPhone;

            this.LblInterval.Text = CT.Interval;
            this.LblIntervalList.Text = CT.GetList;
            this.LblIntervalNextPage.Text = CT.NextPage;
            this.LblIntervalDetail.Text = CT.GetDetail;
            this.LblSecond1.Text = CT.Seconds;
            this.LblSecond2.Text = CT.Seconds;
            this.LblSecond3.Text = CT.Seconds;

            this.LblFilterUrls.Text = CT.FilterBlockedUrls;

            this.BtnReset.Text = CT.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string message = "";
            string prefix;
            try
            {
                // Strips one token from the typed initials and writes the result back into the
                // box, so the box and Session.Cfg hold the same cleaned text.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(Module1.SERT("넘", 1014214975), "");
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                if ((string.IsNullOrEmpty(this.PhoneFormat.Text) == false) && (string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false))
                {
                    // The prefix is the part of the selected format text between two marker
                    // strings.
                    prefix = StringHelper.GetBetween(this.PhoneFormat.Text, Module1.SERT("룔", 379107580), Module1.SERT("᳦", 1859329231));

                    if (string.IsNullOrEmpty(this.FilterPhoneInitial.Text) == false)
                    {
                        // Splits the initials on a separator with StringSplitOptions.None, so
                        // empty entries are kept and each still yields a pattern.
                        string[] initials = this.FilterPhoneInitial.Text.Split(new[] { Module1.SERT("\uAAD2", 8170217) }, StringSplitOptions.None);
                        List<string> patterns = new List<string>();
                        foreach (string num in initials)
                        {
                            // Each pattern is prefix + initial + a fixed suffix. Initials "a" and
                            // "b" give prefix+"a"+suffix and prefix+"b"+suffix, joined on the next
                            // line.
                            patterns.Add(prefix + num + Module1.SERT("\u0BE1\u0BE1", 659557273));
                        }
                        message = string.Join(Module1.SERT("\uED5D\uED51", 1491266929), patterns);
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are only logged; message keeps whatever was built, which is empty if
                // the exception came before the join.
                App.Debug("Exception : " + exc.Message, Module1.SERT("嬸嬏嬏嬒嬏", 1061968765));
            }

            // The label is always set, even when the format or the initials are empty, and then
            // shows only the separator and the CT.PhoneInitial text.
            this.FilterPhoneInitialInfo.Text = message + Module1.SERT("鐖鐘", 599036984) + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
