namespace Resources
{
    internal partial class String
    {
        internal static string ZLocation
        {
            get
            {
                return ResourceManager.GetString("ZLocation", resourceCulture);
            }
        }
        
        internal static string _2ndReplicate
        {
            get
            {
                return ResourceManager.GetString("2ndReplicate", resourceCulture);
            }
        }
        
        internal static string _4thReplicate
        {
            get
            {
                return ResourceManager.GetString("4thReplicate", resourceCulture);
            }
        }
        
        internal static string _5thReplicate
        {
            get
            {
                return ResourceManager.GetString("5thReplicate", resourceCulture);
            }
        }
        
        internal static string _6thReplicate
        {
            get
            {
                return ResourceManager.GetString("6thReplicate", resourceCulture);
            }
        }
        
        internal static string _of
        {
            get
            {
                return ResourceManager.GetString("_of", resourceCulture);
            }
        }
    }
}
