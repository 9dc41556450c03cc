// Stand-in for the MaterialSkin control library (not served), written from its callers:
// a small borderless window near the bottom of its owner that shows a message for a few
// seconds (or until its action button is clicked) and then closes itself.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialSnackBar : Form
    {
        private readonly Timer _timer = new Timer();

        /// <summary>How long the message stays up, in milliseconds.</summary>
        public int Duration { get; set; } = 3000;

        public MaterialSnackBar(string text, string actionText) : this(text, actionText, false) { }

        public MaterialSnackBar(string text, string actionText, bool useAccentColor)
        {
            var scheme = MaterialSkinManager.Instance.ColorScheme;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(0x32, 0x32, 0x32);
            ForeColor = Color.White;
            Font = new Font(FontFamily.GenericSansSerif, 10f);
            Padding = new Padding(12, 6, 6, 6);
            Size = new Size(420, 48);

            var label = new Label
            {
                Text = text ?? "",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Color.White,
                AutoEllipsis = true,
            };
            Controls.Add(label);

            if (!string.IsNullOrEmpty(actionText))
            {
                var action = new Button
                {
                    Text = actionText,
                    Dock = DockStyle.Right,
                    Width = 72,
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = useAccentColor ? scheme.AccentColor : scheme.LightPrimaryColor,
                    BackColor = BackColor,
                    Cursor = Cursors.Hand,
                };
                action.FlatAppearance.BorderSize = 0;
                action.Click += (s, e) => Close();
                Controls.Add(action);
            }

            // Size the window to the text, within sensible bounds.
            int textWidth = TextRenderer.MeasureText(label.Text, Font).Width;
            Width = Math.Max(280, Math.Min(640, textWidth + Padding.Horizontal + (string.IsNullOrEmpty(actionText) ? 16 : 96)));

            _timer.Tick += (s, e) => Close();
        }

        // The message must not take the keyboard focus away from the form that raised it.
        protected override bool ShowWithoutActivation => true;

        /// <summary>Shows the message over the bottom centre of <paramref name="owner"/>.</summary>
        public void Show(Form owner)
        {
            Rectangle area = owner != null && owner.Visible
                ? owner.RectangleToScreen(owner.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Bottom - Height - 24);
            if (owner != null && owner.Visible) base.Show(owner); else base.Show();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _timer.Interval = Math.Max(500, Duration);
            _timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            _timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
