// Stand-in for the MaterialSkin control library (not served), written from its callers:
// checkbox, radio button and switch are the ordinary WinForms check controls plus a few properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialCheckbox : CheckBox
    {
        public bool Ripple { get; set; } = true;
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        public Point MouseLocation { get; set; } = new Point(-1, -1);
        /// <summary>When true the user cannot change the check state (code still can).</summary>
        public bool ReadOnly { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (ReadOnly) return;
            base.OnClick(e);
        }
    }

    public class MaterialRadioButton : RadioButton
    {
        public bool Ripple { get; set; } = true;
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        public Point MouseLocation { get; set; } = new Point(-1, -1);
    }

    /// <summary>An on/off switch; behaves exactly like a CheckBox.</summary>
    public class MaterialSwitch : CheckBox
    {
        public bool Ripple { get; set; } = true;
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        public Point MouseLocation { get; set; } = new Point(-1, -1);
    }
}
