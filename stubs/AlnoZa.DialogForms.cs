// Stand-in for the maker's AlnoZa.DialogForms library, which can't be had: the splash window and
// the startup error dialog.
using System.Drawing;
using System.Windows.Forms;
using AlnoZa.Utils;

namespace AlnoZa.DialogForms
{
    public class Splash : Form
    {
        /// <summary>
        /// Shows a borderless window with the image, centred on the screen, and returns it.
        /// </summary>
        public static Splash ShowSplash(string programName, Bitmap image)
        {
            Splash splash = new Splash();
            splash.Text = programName;
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.ClientSize = image.Size;
            splash.BackgroundImage = image;
            splash.Show();
            splash.Update();
            return splash;
        }
    }

    public class ErrorReportForm : Form
    {
        private readonly string m_sMessage;

        public ErrorReportForm(string programHumanName, string message)
        {
            Text = programHumanName;
            m_sMessage = message;
        }

        public string ProgramPageUrlSubstring { get; set; }

        /// <summary>
        /// Shows the message, the program page's address and an OK button, modally.
        /// </summary>
        public DialogResult ShowModal(IWin32Window owner)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(12);

            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(400, 0);
            lblMessage.Text = m_sMessage;

            Label lblUrl = new Label();
            lblUrl.AutoSize = true;
            lblUrl.Text = BrareniaUrls.CompanyWwwRoot + "/" + ProgramPageUrlSubstring;

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;

            panel.Controls.AddRange(new Control[] { lblMessage, lblUrl, btnOk });
            Controls.Add(panel);
            AcceptButton = btnOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(430, 160);

            return ShowDialog(owner);
        }
    }
}
