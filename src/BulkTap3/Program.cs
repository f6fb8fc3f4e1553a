/*
 * Starts the editor by turning on visual styles, then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace BulkTap3
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main_frm());
        }
    }
}
