// Stand-in for the MaterialSkin control library (not served), written from its callers:
// theme manager, colour scheme and the small enums the forms use.
using System.Collections.Generic;
using System.Drawing;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    /// <summary>Primary palette colours; each value is the colour's RGB.</summary>
    public enum Primary
    {
        Indigo500 = 0x3F51B5,
        Indigo700 = 0x303F9F,
        Indigo900 = 0x1A237E,
    }

    /// <summary>Accent palette colours; each value is the colour's RGB.</summary>
    public enum Accent
    {
        LightBlue200 = 0x40C4FF,
    }

    /// <summary>Text colour on primary-coloured surfaces; each value is the colour's RGB.</summary>
    public enum TextShade
    {
        WHITE = 0xFFFFFF,
        BLACK = 0x212121,
    }

    public enum MouseState
    {
        HOVER,
        OUT,
    }

    public class ColorScheme
    {
        public Color PrimaryColor { get; }
        public Color DarkPrimaryColor { get; }
        public Color LightPrimaryColor { get; }
        public Color AccentColor { get; }
        public Color TextColor { get; }

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = FromRgb((int)primary);
            DarkPrimaryColor = FromRgb((int)darkPrimary);
            LightPrimaryColor = FromRgb((int)lightPrimary);
            AccentColor = FromRgb((int)accent);
            TextColor = FromRgb((int)textShade);
        }

        internal static Color FromRgb(int rgb) => Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
    }

    /// <summary>Process-wide theme holder. Managed forms get the theme's background colour.</summary>
    public class MaterialSkinManager
    {
        public enum Themes { LIGHT, DARK }

        private static MaterialSkinManager _instance;
        public static MaterialSkinManager Instance => _instance ?? (_instance = new MaterialSkinManager());

        private readonly List<MaterialForm> _forms = new List<MaterialForm>();
        private Themes _theme = Themes.LIGHT;

        private MaterialSkinManager()
        {
            ColorScheme = new ColorScheme(Primary.Indigo500, Primary.Indigo700, Primary.Indigo500, Accent.LightBlue200, TextShade.WHITE);
        }

        public ColorScheme ColorScheme { get; set; }

        public Themes Theme
        {
            get => _theme;
            set
            {
                if (_theme == value) return;
                _theme = value;
                foreach (var f in _forms.ToArray())
                    if (!f.IsDisposed) ApplyTheme(f);
            }
        }

        public Color BackgroundColor => _theme == Themes.DARK ? Color.FromArgb(0x33, 0x33, 0x33) : Color.FromArgb(0xFA, 0xFA, 0xFA);
        public Color TextColor => _theme == Themes.DARK ? Color.White : Color.FromArgb(0x21, 0x21, 0x21);

        public void AddFormToManage(MaterialForm form)
        {
            if (form == null || _forms.Contains(form)) return;
            _forms.Add(form);
            form.Disposed += (s, e) => _forms.Remove(form);
            // Only a dark theme changes a form's colours; the light theme keeps what the designer set.
            if (_theme == Themes.DARK) ApplyTheme(form);
        }

        private void ApplyTheme(MaterialForm form)
        {
            form.BackColor = BackgroundColor;
            form.ForeColor = TextColor;
        }
    }
}
