// Stand-in for the MetroFramework library (not served by any registry here):
// each type is the plain Windows Forms type it stands for, with only the members BulkTap3 calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    /// <summary>
    /// Here this is a plain bordered Form, while MetroFramework's MetroForm paints its own
    /// borderless themed frame.
    /// </summary>
    public class MetroForm : Form { }
}

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        public bool CustomBackground { get; set; }
        public bool CustomForeColor { get; set; }
    }
    public class MetroButton : Button { }
    public class MetroCheckBox : CheckBox { }
    public class MetroRadioButton : RadioButton { }
    public class MetroProgressBar : ProgressBar { }
}

namespace MetroFramework.Components
{
    public class MetroStyleManager : Component { }
}
