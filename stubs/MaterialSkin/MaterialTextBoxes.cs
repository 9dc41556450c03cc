// Stand-in for the MaterialSkin control library (not served), written from its callers:
// the material text boxes are ordinary WinForms TextBoxes with a few extra properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>Shared base: a TextBox that shows its Hint in grey while it holds no text.</summary>
    public abstract class MaterialTextBoxBase : TextBox
    {
        private readonly Label _hintLabel = new Label { ForeColor = Color.Gray, BackColor = SystemColors.Window, Location = new Point(2, 2), AutoSize = true, Visible = false };

        protected MaterialTextBoxBase()
        {
            _hintLabel.Click += (s, e) => Focus();
            Controls.Add(_hintLabel);
        }

        public string Hint
        {
            get => _hintLabel.Text;
            set { _hintLabel.Text = value ?? ""; TampilkanHint(); }
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        /// <summary>Kept for callers; read-only boxes are shown the plain TextBox way.</summary>
        public bool AnimateReadOnly { get; set; }

        protected override void OnTextChanged(EventArgs e) { TampilkanHint(); base.OnTextChanged(e); }

        private void TampilkanHint()
        {
            _hintLabel.Font = Font;
            _hintLabel.BackColor = BackColor;
            _hintLabel.Visible = Text.Length == 0 && _hintLabel.Text.Length > 0;
        }
    }

    public class MaterialTextBox2 : MaterialTextBoxBase
    {
        public enum PrefixSuffixTypes { None, Prefix, Suffix }

        public MaterialTextBox2()
        {
            AutoSize = false; // keep the height the designer gave the box
        }

        public Image LeadingIcon { get; set; }
        public Image TrailingIcon { get; set; }
        public PrefixSuffixTypes PrefixSuffix { get; set; } = PrefixSuffixTypes.None;
        /// <summary>Kept for callers (e.g. a currency sign); not drawn by the stand-in.</summary>
        public string PrefixSuffixText { get; set; }
    }

    public class MaterialMultiLineTextBox2 : MaterialTextBoxBase
    {
        public MaterialMultiLineTextBox2()
        {
            Multiline = true;
            AcceptsReturn = true;
            WordWrap = true;
        }
    }
}
