namespace IxreZa.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("IxreZa.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap Add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Add", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Agent
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Agent", resourceCulture); }
        }

        internal static System.Drawing.Bitmap CYLAVAN
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CYLAVAN", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Copy2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Copy2", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap DiversityWorkbench
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DiversityWorkbench", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Export
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Export", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Find
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Find", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Insert
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Insert", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IxreZa
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IxreZa", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Login
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Login", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Lupe
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Lupe", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Manual
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Manual", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Project
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Project", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SQL
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SQL", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Stop3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Stop3", resourceCulture); }
        }

        internal static System.Drawing.Bitmap TaxonAnalysis
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TaxonAnalysis", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Time
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Time", resourceCulture); }
        }

        internal static System.Drawing.Bitmap info
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("info", resourceCulture); }
        }
    }
}
