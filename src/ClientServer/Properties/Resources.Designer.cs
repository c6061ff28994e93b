namespace ClientServer.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ClientServer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap loader { get { return (Bitmap)ResourceManager.GetObject("loader"); } }

        internal static Bitmap Trans_notics { get { return (Bitmap)ResourceManager.GetObject("Trans_notics"); } }

        internal static Bitmap logo { get { return (Bitmap)ResourceManager.GetObject("logo"); } }

        internal static Bitmap bgLoginBorders { get { return (Bitmap)ResourceManager.GetObject("bgLoginBorders"); } }
    }
}
