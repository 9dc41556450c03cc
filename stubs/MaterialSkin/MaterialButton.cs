// Stand-in for the MaterialSkin control library (not served), written from its callers:
// MaterialButton is a flat WinForms Button coloured from the skin manager's colour scheme.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialButton : Button
    {
        public enum MaterialButtonType { Text, Outlined, Contained }
        public enum MaterialButtonDensity { Default, Dense }

        private MaterialButtonType _type = MaterialButtonType.Contained;
        private bool _useAccentColor;
        private bool _highEmphasis = true;
        private Color _noAccentTextColor = Color.Empty;
        private bool _userBackColor, _userForeColor;

        public MaterialButton()
        {
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
            Cursor = Cursors.Hand;
            ApplyLook();
        }

        public MaterialButtonType Type { get => _type; set { _type = value; ApplyLook(); } }
        /// <summary>
        /// Density is only stored here. The real button uses it to draw a shorter, dense button.
        /// </summary>
        public MaterialButtonDensity Density { get; set; } = MaterialButtonDensity.Default;
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        public bool HighEmphasis { get => _highEmphasis; set { _highEmphasis = value; ApplyLook(); } }
        public bool UseAccentColor { get => _useAccentColor; set { _useAccentColor = value; ApplyLook(); } }
        public Color NoAccentTextColor { get => _noAccentTextColor; set { _noAccentTextColor = value; ApplyLook(); } }

        /// <summary>Picture shown left of the text.</summary>
        public Image Icon
        {
            get => Image;
            set
            {
                Image = value;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = value == null ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }

        // Colours set explicitly by a caller win over the scheme colours.
        public override Color BackColor { get => base.BackColor; set { _userBackColor = true; base.BackColor = value; } }
        public override Color ForeColor { get => base.ForeColor; set { _userForeColor = true; base.ForeColor = value; } }

        /// <summary>
        /// Colours are fixed only when this runs: in the constructor, in these setters and on
        /// handle creation. The real control reads the scheme each time it paints, so here a later
        /// scheme change shows only after one of those calls. The hover and ripple effects of the
        /// real button are not drawn.
        /// </summary>
        private void ApplyLook()
        {
            var scheme = MaterialSkinManager.Instance.ColorScheme;
            Color main = _useAccentColor ? scheme.AccentColor : scheme.PrimaryColor;
            bool filled = _type == MaterialButtonType.Contained && _highEmphasis;
            Color back, fore;
            if (filled)
            {
                back = main;
                fore = scheme.TextColor;
            }
            else
            {
                back = Color.White;
                fore = (!_useAccentColor && !_noAccentTextColor.IsEmpty) ? _noAccentTextColor : main;
            }
            if (!_userBackColor) base.BackColor = back;
            if (!_userForeColor) base.ForeColor = fore;
            FlatAppearance.BorderSize = _type == MaterialButtonType.Outlined ? 1 : 0;
            FlatAppearance.BorderColor = _type == MaterialButtonType.Outlined ? main : back;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e); // the scheme is usually set after InitializeComponent
            ApplyLook();
        }
    }
}
