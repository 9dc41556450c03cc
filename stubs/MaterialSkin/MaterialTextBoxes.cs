// Stand-in for the MaterialSkin control library (not served), written from its callers:
// the material text boxes are ordinary WinForms TextBoxes with a few extra properties.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>Shared base: a TextBox that shows its Hint as a cue banner where the OS supports it.</summary>
    public abstract class MaterialTextBoxBase : TextBox
    {
        private string _hint = "";

        public string Hint
        {
            get => _hint;
            set { _hint = value ?? ""; ApplyCueBanner(); }
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
        /// <summary>Kept for callers; read-only boxes are shown the plain TextBox way.</summary>
        public bool AnimateReadOnly { get; set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyCueBanner();
        }

        protected override void OnMouseEnter(EventArgs e) { MouseState = MouseState.HOVER; base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { MouseState = MouseState.OUT; base.OnMouseLeave(e); }

        private static readonly bool NativeWin32 =
            Environment.OSVersion.Platform == PlatformID.Win32NT && Type.GetType("Mono.Runtime") == null;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        private void ApplyCueBanner()
        {
            const int EM_SETCUEBANNER = 0x1501;
            if (!NativeWin32 || !IsHandleCreated || Multiline) return;
            try { SendMessage(Handle, EM_SETCUEBANNER, (IntPtr)1, _hint); }
            catch (Exception) { /* cue banner is cosmetic */ }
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
