/*
 * Starts dx.exe from this program's own folder, then exits without waiting for it.
 */
using System.Windows.Forms;

namespace RunAfterSetup
{
    class Program
    {
        static void Main(string[] args)
        {
            // StartupPath is the executable's folder, so the current working directory does not
            // matter.
            string p = Application.StartupPath;
            System.Diagnostics.Process.Start(System.IO.Path.Combine(p, "dx.exe"));
        }
    }
}
