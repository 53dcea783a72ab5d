/*
 * Attribute holding an unsigned lower size bound in its public value field.
 */
using System;

namespace Pelnerix.Core
{
    public class MinSizeAttribute : Attribute
    {
        public uint value;

        public MinSizeAttribute(uint v)
        {
            value = v;
        }
    }
}
