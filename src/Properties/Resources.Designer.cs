namespace Datensicherung.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Datensicherung.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap logo_ol1
        {
            get
            {
                return (System.Drawing.Bitmap)ResourceManager.GetObject("logo_ol1");
            }
        }
    }
}
