using System.Windows.Forms;
namespace MaterialSkin.Controls {
public class MaterialForm : Form {}
public class MaterialButton : Button { public enum MaterialButtonType { Text, Outlined, Contained } public enum MaterialButtonDensity { Default, Dense } }
public class MaterialCard : Panel {}
public class MaterialProgressBar : ProgressBar {}
public class MaterialTextBox2 : Control {}
public class MaterialMultiLineTextBox2 : Control {}
public class MaterialCheckbox : CheckBox {}
public class MaterialRadioButton : RadioButton {}
public class MaterialSwitch : CheckBox {}
public class MaterialTabControl : TabControl {}
public class MaterialTabSelector : Control {}
public class MaterialSnackBar : Form {}
}
namespace MaterialSkin {
public class MaterialSkinManager {}
public class ColorScheme {}
public enum Primary {}
public enum Accent {}
public enum TextShade {}
public enum MouseState {}
}
