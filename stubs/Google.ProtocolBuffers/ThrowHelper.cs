// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// argument checks used by the generated builders.
using System;

namespace Google.ProtocolBuffers
{
    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
