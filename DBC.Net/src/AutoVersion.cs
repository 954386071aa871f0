/*
 * Exposes a build-stamp string as a constant, readable without creating an instance.
 */
namespace DBC.Net
{
    public class AutoVersion
    {
        public AutoVersion()
        {
        }

        public const string BUILD_DATA = "2024.05.17";
    
    }
}
