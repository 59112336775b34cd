// Stand-in for the maker's AlnoZa.Controls library, which can't be had: the Premium Membership
// banner.
using System.Drawing;
using System.Windows.Forms;

namespace AlnoZa.Controls
{
    public class PremiumSubscription : UserControl
    {
        private string m_sTitleText;

        public Point GlobalLocation { get; set; }

        public bool ShowBackground { get; set; }

        public string TitleText
        {
            get { return m_sTitleText; }
            set
            {
                m_sTitleText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Paints the title at the top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Font font = new Font("Tahoma", 16F, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, m_sTitleText, font, new Point(17, 20), ForeColor);
            }
        }
    }
}
