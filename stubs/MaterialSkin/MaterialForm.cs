// Stand-in for the MaterialSkin control library (not served), written from its callers:
// MaterialForm is an ordinary Form that remembers its header style and can be made resizable.
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
        /// <summary>Which parts of the material header bar a form shows.</summary>
        public enum FormStyles
        {
            Standard,
            ActionBar_None,
            StatusAndActionBar_None,
        }

        /// <summary>Kept for callers; the stand-in always uses the normal window frame.</summary>
        public FormStyles FormStyle { get; set; } = FormStyles.Standard;

        /// <summary>Whether the user can resize the window by its border.</summary>
        public bool Sizable
        {
            get => FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow;
            set
            {
                if (FormBorderStyle == FormBorderStyle.None) return;
                if (value && !Sizable) FormBorderStyle = FormBorderStyle.Sizable;
                else if (!value && Sizable) FormBorderStyle = FormBorderStyle.FixedSingle;
            }
        }
    }
}
