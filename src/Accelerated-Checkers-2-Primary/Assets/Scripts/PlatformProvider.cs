/*
 * Holds one provider per type T; each SetupProvider call replaces it.
 */
namespace Platform
{
    public static class PlatformProvider<T>
    {
        public static T Provider { get; private set; }

        public static void SetupProvider(T provider)
        {
            Provider = provider;
        }
    }
}
