/*
 * Holds fastJSON's serializer and deserializer switches with their defaults. FixValues reconciles
 * them by turning UsingGlobalTypes off whenever UseExtensions is off.
 */
namespace fastJSON
{
    public sealed class JSONParameters
    {
        public bool UseOptimizedDatasetSchema = true;
        public bool UseFastGuid = true;
        public bool SerializeNullValues = true;
        public bool UseUTCDateTime = true;
        public bool ShowReadOnlyProperties = false;
        public bool UsingGlobalTypes = true;
        public bool IgnoreCaseOnDeserialize = false;
        public bool EnableAnonymousTypes = false;
        public bool UseExtensions = true;
        public bool UseEscapedUnicode = true;

        public void FixValues()
        {
            if (this.UseExtensions == false) // disable conflicting params
            {
                this.UsingGlobalTypes = false;
            }
        }
    }
}
