/*
 * Supplies one build-label string constant to code within this assembly.
 */
namespace Network
{
    class AutoVersion
    {
        /// <summary>
        /// Callers compile this const value in, so they must be rebuilt to see changes.
        /// </summary>
        public const string BUILD_DATA = "2024.05.17";
    }
}
