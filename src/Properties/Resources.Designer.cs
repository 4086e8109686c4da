namespace LanveTor.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("LanveTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap deletered
        {
            get { return (Bitmap)ResourceManager.GetObject("deletered"); }
        }

        internal static Bitmap floppy
        {
            get { return (Bitmap)ResourceManager.GetObject("floppy"); }
        }
    }
}
