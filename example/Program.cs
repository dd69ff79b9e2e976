/*
 * Runs one empty window titled with the licence text, restoring its size, position and state under
 * the name Example on load and saving them on closing.
 */
using System;
using System.Windows.Forms;

namespace WM_Report
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var frm = new Form();
            frm.Text = "DORTATIA-Report Example - " + RegistryUtils.LesenLizenz();
            frm.Load += (sender, e) => frm.LoadSizeAnLocation("Example");
            frm.FormClosing += (sender, e) => frm.SaveSizeAnLocation("Example");
            Application.Run(frm);
        }
    }
}
