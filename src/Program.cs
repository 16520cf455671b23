/*
 * Starts the launcher window with visual styles on, and runs it as the main form only if it is
 * still usable after loading its texts. SetCompatibleTextRenderingDefault must come before any
 * window is created.
 */
using System.Windows.Forms;

namespace WinInstallStart {
    static class Program {
        [System.STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The screen disposes itself in its constructor when its texts cannot be loaded.
            installStartUpScreen screen = new installStartUpScreen();
            if (!screen.IsDisposed) {
                Application.Run(screen);
            }
        }
    }

    public static class version {

        public static int VERSION_MAJOR = 6;
        public static int VERSION_MINOR = 0;
        public static int VERSION_MAINT = 0;
        public static int VERSION_BUILD = 18903;

        /// <summary>
        /// Static fields are set in the order they are written, so the numbers above are already
        /// set here. For example, VERSION_STR is "6.0.0-18903" and LONG_VERSION is "6.0.0 build
        /// 18903".
        /// </summary>
        public static string VERSION_STR_SHORT = VERSION_MAJOR + "." + VERSION_MINOR + "." + VERSION_MAINT;
        public static string VERSION_STR = VERSION_MAJOR + "." + VERSION_MINOR + "." + VERSION_MAINT + "-" + VERSION_BUILD;
        public static string LONG_VERSION = VERSION_STR_SHORT + " build " + VERSION_BUILD;
        public static string BUILD_DATE = "2013/02/28 15:32:03";
    }

}
