using System;
using System.Reflection;
using System.Windows.Forms;
using AlnoZa.AppFxApi;
using AlnoZa.Resources;
using AlnoZa.SubscriptionMgr2;
using AlnoZa.Utils;
using Microsoft.Win32;
using Xunit;

namespace FreeImageConvertAndResize.Tests
{
    /// <summary>
    /// Drives the jobs of the shown Main window as a user does, pumping its events.
    /// </summary>
    public class MainJobTests
    {
        [Fact]
        public void KeyEntryIsUpperCasedAndEnablesActivateWhileTheBoxHoldsText()
        {
            using (Main main = ShowMain())
            {
                TextBox box = (TextBox)main.Controls.Find("txtActivationKey", true)[0];
                Button activate = (Button)main.Controls.Find("btnActivate", true)[0];
                KeyPressEventArgs typed = new KeyPressEventArgs('q');

                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(box, new object[] { typed });

                Assert.Equal('Q', typed.KeyChar);
                Assert.False(activate.Enabled);
                box.Text = "Q";
                Assert.True(activate.Enabled);
                box.Text = "";
                Assert.False(activate.Enabled);
            }
        }

        [Fact]
        public void RefusedActivationIsShownAndLetsTheUserTryAgain()
        {
            using (Main main = ShowMain())
            {
                TextBox box = (TextBox)main.Controls.Find("txtActivationKey", true)[0];
                Button activate = (Button)main.Controls.Find("btnActivate", true)[0];
                box.Text = " ABCD-EFGH ";
                string caption = null;
                object written;

                using (AnswerMessageBox(main, DialogResult.OK, f => caption = f.Text))
                {
                    activate.PerformClick();
                    Assert.False(activate.Enabled);
                    Pump(() => activate.Enabled);
                }

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Programs.BRARENIA_REG_KEY, true))
                {
                    written = key == null ? null : key.GetValue("RecentlyActivated");
                    if (written != null)
                        key.DeleteValue("RecentlyActivated");
                }
                Assert.Equal(CommonData.PremiumMembership, caption);
                Assert.True(box.Enabled);
                Assert.True(main.Visible);
                Assert.Null(written);
            }
        }

        [Fact]
        public void RequestCodeIsCopiedOnlyWhenTheUserAnswersYes()
        {
            string hardwareId = SysUtils.GetDiskSerialNumber(
                Environment.GetFolderPath(Environment.SpecialFolder.System)).ToString();
            string code = "[" + new SubscriptionMgr().packupHardwareId("#" + hardwareId) + "]";

            using (Main main = ShowMain())
            {
                ToolStripItem item = main.ContextMenuStrip.Items["mnuItemCopyToClipboard"];
                Clipboard.SetText("before");

                using (AnswerMessageBox(main, DialogResult.No, null))
                {
                    item.PerformClick();
                }
                Assert.Equal("before", Clipboard.GetText());

                using (AnswerMessageBox(main, DialogResult.Yes, null))
                {
                    item.PerformClick();
                }
                Assert.Equal(code, Clipboard.GetText());
            }
        }

        private static Main ShowMain()
        {
            Main main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Presses the answer's button in the first message box that opens over main.
        /// </summary>
        private static System.Windows.Forms.Timer AnswerMessageBox(Main main, DialogResult answer, Action<Form> seen)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form == main)
                        continue;

                    timer.Stop();
                    if (seen != null)
                        seen(form);
                    foreach (Control control in form.Controls)
                    {
                        if (control is Button && control.Text == answer.ToString())
                            ((Button)control).PerformClick();
                    }
                    return;
                }
            };
            timer.Start();
            return timer;
        }

        private static void Pump(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
            }
        }
    }
}
