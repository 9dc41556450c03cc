// Stand-in for the MaterialSkin control library (not served), written from its callers:
// a plain TabControl plus a selector strip that draws the tab titles and selects one on click.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>
    /// This is a plain TabControl, so its own tab headers still show above the pages. The real
    /// control hides them and leaves switching tabs to a tab selector.
    /// </summary>
    public class MaterialTabControl : TabControl
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
    }

    public class MaterialTabSelector : Control
    {
        public enum CustomCharacterCasing { Normal, AllCaps, LowerCase, Proper }

        private TabControl _baseTabControl;
        private CustomCharacterCasing _casing = CustomCharacterCasing.AllCaps;
        private int _hoverIndex = -1;

        public MaterialTabSelector()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Height = 48;
            Cursor = Cursors.Hand;
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;

        public CustomCharacterCasing CharacterCasing
        {
            get => _casing;
            set { _casing = value; Invalidate(); }
        }

        /// <summary>The tab control whose pages this strip shows and switches.</summary>
        public TabControl BaseTabControl
        {
            get => _baseTabControl;
            set
            {
                if (_baseTabControl != null)
                {
                    _baseTabControl.SelectedIndexChanged -= OnTabsChanged;
                    _baseTabControl.ControlAdded -= OnTabsChanged;
                    _baseTabControl.ControlRemoved -= OnTabsChanged;
                }
                _baseTabControl = value;
                if (_baseTabControl != null)
                {
                    _baseTabControl.SelectedIndexChanged += OnTabsChanged;
                    _baseTabControl.ControlAdded += OnTabsChanged;
                    _baseTabControl.ControlRemoved += OnTabsChanged;
                }
                Invalidate();
            }
        }

        private void OnTabsChanged(object sender, EventArgs e) => Invalidate();

        private int TabCount => _baseTabControl?.TabPages.Count ?? 0;

        private Rectangle TabBounds(int index)
        {
            int n = Math.Max(1, TabCount);
            int w = Width / n;
            int x = index * w;
            return new Rectangle(x, 0, index == n - 1 ? Width - x : w, Height);
        }

        private int IndexAt(Point p)
        {
            for (int i = 0; i < TabCount; i++)
                if (TabBounds(i).Contains(p)) return i;
            return -1;
        }

        private string Caption(string text)
        {
            text = text ?? "";
            switch (_casing)
            {
                case CustomCharacterCasing.AllCaps: return text.ToUpper();
                case CustomCharacterCasing.LowerCase: return text.ToLower();
                case CustomCharacterCasing.Proper: return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
                default: return text;
            }
        }

        /// <summary>
        /// Draws captions only, with no icons. The underline under the selected tab moves at once,
        /// where the real selector animates it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var scheme = MaterialSkinManager.Instance.ColorScheme;
            var g = e.Graphics;
            g.Clear(scheme.PrimaryColor);
            int selected = _baseTabControl?.SelectedIndex ?? -1;
            using (var accent = new SolidBrush(scheme.AccentColor))
            using (var hover = new SolidBrush(Color.FromArgb(30, Color.White)))
            {
                for (int i = 0; i < TabCount; i++)
                {
                    var r = TabBounds(i);
                    if (i == _hoverIndex) g.FillRectangle(hover, r);
                    Color textColor = i == selected ? scheme.TextColor : Color.FromArgb(170, scheme.TextColor);
                    TextRenderer.DrawText(g, Caption(_baseTabControl.TabPages[i].Text), Font, r, textColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    if (i == selected) g.FillRectangle(accent, r.X, r.Bottom - 3, r.Width, 3);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = IndexAt(e.Location);
            if (i >= 0 && _baseTabControl != null) _baseTabControl.SelectedIndex = i;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = IndexAt(e.Location);
            if (i != _hoverIndex) { _hoverIndex = i; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hoverIndex = -1;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
