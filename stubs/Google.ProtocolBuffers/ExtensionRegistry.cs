// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// the extension registry the generated parsers pass along. The protocol declares no extensions, so it holds none.
namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry();

        private ExtensionRegistry() { }

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }

        public static ExtensionRegistry CreateInstance()
        {
            return new ExtensionRegistry();
        }
    }
}
