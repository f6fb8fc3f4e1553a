/*
 * Declares a Form subclass that adds no members or behaviour.
 */
using System.Windows.Forms;

namespace BulkTap3
{
    public class InsertFrm : Form
    {
    }
}
