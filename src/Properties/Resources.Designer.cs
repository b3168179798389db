namespace WindowsFormsApp1.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WindowsFormsApp1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static byte[] Serpentine_LightOblique
        {
            get
            {
                return (byte[])ResourceManager.GetObject("Serpentine_LightOblique");
            }
        }
    }
}
