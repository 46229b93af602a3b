// Stand-in for the notice pop-up library the tool uses: a small borderless window at the bottom-right
// corner of the screen with a title, a text and a link, that fades in, stays a while, fades out and
// closes by itself. On Windows the original library takes its place.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlertLib
{
    public class AlertForm : Form
    {
        public enum ShowWay
        {
            FADE_IN,
            NO_FOCUS
        }

        private readonly Timer timer = new Timer();
        private bool noFocus;
        private int showMs, stayMs, hideMs;
        private DateTime start;

        public AlertForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.SteelBlue;
            Padding = new Padding(1);
            timer.Interval = 20;
            timer.Tick += Timer_Tick;
            Disposed += (s, e) => timer.Dispose();
        }

        protected override bool ShowWithoutActivation
        {
            get { return noFocus; }
        }

        // args: text, title, ShowWay, width, height, fade-in ms, stay ms, fade-out ms, link.
        public void Show(params object[] args)
        {
            string text = (string)args[0];
            string title = (string)args[1];
            noFocus = (ShowWay)args[2] == ShowWay.NO_FOCUS;
            int width = (int)args[3];
            int height = (int)args[4];
            showMs = (int)args[5];
            stayMs = (int)args[6];
            hideMs = (int)args[7];
            string link = (string)args[8];

            Label lblText = new Label { Text = text, Dock = DockStyle.Fill, BackColor = Color.White, Padding = new Padding(8) };
            Label lblTitle = new Label { Text = title, Dock = DockStyle.Top, Height = 28, ForeColor = Color.White, Padding = new Padding(8, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) };
            LinkLabel lnk = new LinkLabel { Text = "查看详情", Dock = DockStyle.Bottom, Height = 24, BackColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Visible = !string.IsNullOrEmpty(link) };
            lnk.LinkClicked += (s, e) => Process.Start(link);
            Controls.Add(lblText);
            Controls.Add(lblTitle);
            Controls.Add(lnk);

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Bounds = new Rectangle(area.Right - width, area.Bottom - height, width, height);
            Opacity = noFocus ? 1 : 0;
            start = DateTime.Now;
            base.Show();
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            double t = (DateTime.Now - start).TotalMilliseconds;
            if (t < showMs)
            {
                if (!noFocus)
                {
                    Opacity = t / showMs;
                }
            }
            else if (t < showMs + stayMs)
            {
                Opacity = 1;
            }
            else if (t < showMs + stayMs + hideMs)
            {
                Opacity = 1 - (t - showMs - stayMs) / hideMs;
            }
            else
            {
                timer.Stop();
                Close();
            }
        }
    }
}
