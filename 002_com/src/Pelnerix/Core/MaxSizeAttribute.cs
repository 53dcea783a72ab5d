/*
 * Attribute holding an unsigned upper size bound in its public value field.
 */
using System;

namespace Pelnerix.Core
{
    public class MaxSizeAttribute : Attribute
    {
        public uint value;

        public MaxSizeAttribute(uint v)
        {
            value = v;
        }
    }
}
