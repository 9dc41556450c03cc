// Stand-in for the MaterialSkin control library (not served), written from its callers:
// MaterialCard is a white Panel, MaterialProgressBar an ordinary ProgressBar.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialCard : Panel
    {
        public MaterialCard()
        {
            BackColor = Color.White;
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
    }

    public class MaterialProgressBar : ProgressBar
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; } = MouseState.OUT;
    }
}
