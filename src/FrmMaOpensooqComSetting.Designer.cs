using System.Reflection;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmMaOpensooqComSetting
    {
        private void InitializeComponent()
        {
            T At<T>(T c, int x, int y, int w, string text = null) where T : Control
            {
                c.SetBounds(x, y, w, c.Height);
                if (text != null) c.Text = text;
                TabOptions.Controls.Add(c);
                return c;
            }
            void Row(int y, out UILabel lbl, out UITextBox min, out UILabel sep, out UITextBox max, out UILabel sec)
            {
                lbl = At(new UILabel(), 20, y, 110);
                min = At(new UITextBox(), 140, y, 50);
                sep = At(new UILabel(), 195, y, 15, "-");
                max = At(new UITextBox(), 215, y, 50);
                sec = At(new UILabel(), 275, y, 100);
            }

            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = At(new UILabel(), 10, 10, 300);
            LblUsername = At(new UILabel(), 20, 40, 110);
            Username = At(new UITextBox(), 140, 40, 200);
            LblPassword = At(new UILabel(), 20, 70, 110);
            Password = At(new UITextBox { UseSystemPasswordChar = true }, 140, 70, 200);

            LblOptions = At(new UILabel(), 10, 110, 300);
            IsSaveOnlyHasPhone = At(new UICheckBox(), 20, 140, 400);
            LblPhoneFormat = At(new UILabel(), 20, 170, 110, "Phone format");
            PhoneFormat = At(new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 170, 200);
            PhoneFormat.Items.AddRange(new object[] { "+212612345678", "212612345678", "0612345678" });
            LblFilterPhoneInitial = At(new UILabel(), 20, 200, 110, "Phone initial");
            FilterPhoneInitial = At(new UITextBox(), 140, 200, 200);
            FilterPhoneInitialInfo = At(new UILabel(), 140, 230, 420);

            LblInterval = At(new UILabel(), 10, 270, 300);
            Row(300, out LblIntervalList, out IntervalListMin, out uiLabel11, out IntervalListMax, out LblSecond1);
            Row(330, out LblIntervalNextPage, out IntervalNextPageMin, out uiLabel7, out IntervalNextPageMax, out LblSecond2);
            Row(360, out LblIntervalDetail, out IntervalDetailMin, out uiLabel1, out IntervalDetailMax, out LblSecond3);
            BtnReset = At(new UISymbolButton(), 20, 400, 160);

            LblFilterUrls = new UILabel { Left = 10, Top = 10, Width = 500 };
            FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Left = 10, Top = 40, Width = 550, Height = 380 };
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });

            foreach (FieldInfo field in typeof(FrmMaOpensooqComSetting).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.GetValue(this) is Control control) control.Name = field.Name;
            }

            ClientSize = new System.Drawing.Size(600, 480);
            Controls.Add(Tab1);
            Load += FrmMaOpensooqComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }
    }
}
