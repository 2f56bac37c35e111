using System;
using System.Windows.Forms;

namespace Obiadek43 {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // Visual styles must be enabled before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The application ends when this main window closes.
            Application.Run(new ObiadekGlowna());
        }
    }
}
