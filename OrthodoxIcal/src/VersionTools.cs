using System.Reflection;
using System.Windows.Forms;

namespace OrthodoxIcal;

internal class VersionTools
{
    public string Version = "";
    public string Copyright = "";
    public VersionTools()
    {
        Version = Application.ProductVersion;
        Version = Version.Substring(0, Version.IndexOf('.', Version.IndexOf('.') + 1));
        object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
        // Expects an AssemblyCopyrightAttribute; without one, indexing the empty array throws.
        Copyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
    }
}
