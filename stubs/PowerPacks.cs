// Stand-in for Microsoft.VisualBasic.PowerPacks (not served by any registry here):
// the shape types BulkTap3 declares, on plain Windows Forms and component types, drawing nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class ShapeContainer : UserControl { }
    public class LineShape : Component { }
    public class RectangleShape : Component { }
}
