/*
 * Reads and writes string values under one fixed per-user registry key, and reads a license string
 * from a second per-user key. The static field's initializer creates the first key if it is
 * absent, so it exists before Lesen or Schreiben reopens it, and each of those calls opens, uses
 * and closes its own handle in that shared field.
 */
using System;
using Microsoft.Win32;

namespace WM_Report
{
    public class RegistryUtils
    {
        private static RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\DORTATIA-Report");

        public static string Lesen(string schluessel)
        {
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\DORTATIA-Report");
            // A missing value yields the default "", which LoadSizeAnLocation treats as nothing
            // saved.
            string result = key.GetValue(schluessel, "").ToString();
            key.Close();

            return result;
        }

        public static void Schreiben(string schluessel, string value)
        {
            key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\DORTATIA-Report", true);
            key.SetValue(schluessel, value);
            key.Close();
        }

        public static string LesenLizenz()
        {
            try
            {
                key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\\\VB and VBA Program Settings\\DORTATIA-Shot-40\\Allgemein", true);
                if (key == null)
                {
                    return "Demo-Version";
                }
                // A missing value makes GetValue return null and ToString throw, which the catch
                // below also turns into "Demo-Version".
                return key.GetValue("Lizenz-DORTATIA-Shot").ToString();
            }
            catch (Exception)
            {
                return "Demo-Version";
            }
        }
    }
}
