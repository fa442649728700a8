// Stand-in for the code protector's token resolver, which the protector put into the program and
// which can't be had: it resolves a TypeDef token against this program's own module.
using System;

namespace aBVnc7gHLBLv1WRZaR
{
    internal static class MetadataResolver
    {
        internal static RuntimeTypeHandle GFdjIZMKSWTWV(int token)
        {
            return typeof(MetadataResolver).Module.ResolveType(token).TypeHandle;
        }
    }
}
