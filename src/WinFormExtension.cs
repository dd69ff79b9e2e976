/*
 * Saves a form's window placement as four string values per form name and applies them again
 * later. SaveSizeAnLocation writes keys made of formName plus a suffix through
 * RegistryUtils.Schreiben, and LoadSizeAnLocation reads the same keys through RegistryUtils.Lesen,
 * so both must get the same formName. Location and size are stored as Point and Size ToString
 * text, which the loader parses back by slicing at the comma.
 */
using System;
using System.Windows.Forms;

namespace WM_Report
{
    /// <summary>
    /// Stores a form's size, location and window state in the registry and restores them.
    /// </summary>
    public static class WinFormExtension
    {
        public static void SaveSizeAnLocation(this Form frm, string formName)
        {
            // Store WinForm Size / Location
            if (frm.WindowState == FormWindowState.Maximized)
            {
                RegistryUtils.Schreiben(formName + "-Location", frm.RestoreBounds.Location.ToString());
                RegistryUtils.Schreiben(formName + "-Size", frm.RestoreBounds.Size.ToString());
                RegistryUtils.Schreiben(formName + "-Maximized", "true");
                RegistryUtils.Schreiben(formName + "-Minimized", "false");
            }
            else if (frm.WindowState == FormWindowState.Normal)
            {
                RegistryUtils.Schreiben(formName + "-Location", frm.DesktopBounds.Location.ToString());
                RegistryUtils.Schreiben(formName + "-Size", frm.DesktopBounds.Size.ToString());
                RegistryUtils.Schreiben(formName + "-Maximized", "false");
                RegistryUtils.Schreiben(formName + "-Minimized", "false");
            }
            else
            {
                // Minimized is the only state left here.
                RegistryUtils.Schreiben(formName + "-Location", frm.RestoreBounds.Location.ToString());
                RegistryUtils.Schreiben(formName + "-Size", frm.RestoreBounds.Size.ToString());
                RegistryUtils.Schreiben(formName + "-Maximized", "false");
                RegistryUtils.Schreiben(formName + "-Minimized", "true");
            }
        }

        public static void LoadSizeAnLocation(this Form frm, string formName)
        {
            string location = RegistryUtils.Lesen(formName + "-Location");
            string size = RegistryUtils.Lesen(formName + "-Size");
            string maximized = RegistryUtils.Lesen(formName + "-Maximized");
            string minimized = RegistryUtils.Lesen(formName + "-Minimized");

            int w = 0, h = 0;
            int x = 0, y = 0;

            // Point text looks like "{X=10,Y=20}": the part before the comma minus "{X=" gives
            // "10", and the part after it minus "Y=" and "}" gives "20". Malformed text makes
            // Convert.ToInt32 throw.
            if (location != string.Empty)
            {
                var _x = location.Substring(0, location.IndexOf(",")).Replace("{X=", "");
                var _y = location.Substring(location.IndexOf(",") + 1).Replace("Y=", "").Replace("}", "");
                x = Convert.ToInt32(_x);
                y = Convert.ToInt32(_y);
            }

            if (size != string.Empty)
            {
                // Size text looks like "{Width=800, Height=600}", so the second part is " 600"
                // with a leading space, which Convert.ToInt32 accepts.
                var _w = size.Substring(0, size.IndexOf(",")).Replace("{Width=", "");
                var _h = size.Substring(size.IndexOf(",") + 1).Replace("Height=", "").Replace("}", "");
                w = Convert.ToInt32(_w);
                h = Convert.ToInt32(_h);
            }

            // Bounds are applied only when both values were found, so a half-saved entry leaves
            // the form's current placement as it is.
            if (location != string.Empty && size != string.Empty)
            {
                frm.Left = x;
                frm.Top = y;
                frm.Width = w;
                frm.Height = h;
            }

            // If both flags read "true", maximized wins. The state is set after the bounds, so the
            // saved rectangle becomes the form's normal placement.
            if (maximized == "true")
            {
                frm.WindowState = FormWindowState.Maximized;
            }
            else if (minimized == "true")
            {
                frm.WindowState = FormWindowState.Minimized;
            }
        }
    }
}
