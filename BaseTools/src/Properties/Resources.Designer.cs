namespace BaseTools.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx that the toolbar shows, read by name.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("BaseTools.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static System.Drawing.Bitmap Image(string name)
        {
            return (System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static System.Drawing.Bitmap New { get { return Image("New"); } }
        internal static System.Drawing.Bitmap Edit { get { return Image("Edit"); } }
        internal static System.Drawing.Bitmap Copy { get { return Image("Copy"); } }
        internal static System.Drawing.Bitmap Delete { get { return Image("Delete"); } }
        internal static System.Drawing.Bitmap Save { get { return Image("Save"); } }
        internal static System.Drawing.Bitmap Cancel { get { return Image("Cancel"); } }
        internal static System.Drawing.Bitmap Printer { get { return Image("Printer"); } }
        internal static System.Drawing.Bitmap Reload { get { return Image("Reload"); } }
        internal static System.Drawing.Bitmap Help { get { return Image("Help"); } }
        internal static System.Drawing.Bitmap Close { get { return Image("Close"); } }
    }
}
