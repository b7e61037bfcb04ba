namespace PayManagement.Properties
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
                    resourceMan = new System.Resources.ResourceManager("PayManagement.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>frmCalculation's next-month button.</summary>
        internal static System.Drawing.Bitmap navigate_left2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_left2"); }
        }

        /// <summary>frmCalculation's previous-month button.</summary>
        internal static System.Drawing.Bitmap navigate_right2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("navigate_right2"); }
        }
    }
}
