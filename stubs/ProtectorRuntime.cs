// Stand-ins for the start-up hooks and the metadata helper that the protector of the original
// build injected. The hooks have nothing to do here.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Stubs
{
    public static class EmptyStub
    {
        public static void NoOp()
        {
        }
    }
}

namespace EmbeddedResources
{
    public static class ResourceBootstrap
    {
        public static void EnsureStarted()
        {
        }
    }
}

namespace MetadataResolution
{
    public static class MetadataResolver
    {
        /// <summary>
        /// Resolves a type token in the calling assembly's module.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return Assembly.GetCallingAssembly().ManifestModule.ResolveType(token).TypeHandle;
        }
    }
}
