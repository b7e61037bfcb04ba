namespace PersonnelManagement.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx that the forms name, read by name.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("PersonnelManagement.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>The picture frmPersonnel shows when a person has none (its PNG, 10202 bytes, is saved as none).</summary>
        internal static System.Drawing.Bitmap Personnel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Personnel"); }
        }
    }
}
