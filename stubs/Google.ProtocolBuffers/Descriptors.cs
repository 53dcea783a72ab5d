// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// the generated files alias the namespace Google.ProtocolBuffers.Descriptors (`using pbd = ...`) without
// using anything in it; this marker only makes the namespace exist.
namespace Google.ProtocolBuffers.Descriptors
{
    internal static class NamespaceMarker
    {
    }
}
