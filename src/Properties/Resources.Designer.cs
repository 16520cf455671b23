namespace WinInstallStart.Properties {
    internal class Resources {

        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new System.Resources.ResourceManager("WinInstallStart.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap happyserver {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("happyserver");
            }
        }

        internal static System.Drawing.Bitmap R1_total {
            get {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("R1_total");
            }
        }
    }
}
