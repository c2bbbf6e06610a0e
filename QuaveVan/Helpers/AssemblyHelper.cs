/*
 * Finds an embedded resource whose full manifest name ends with the given file name, ignoring
 * case, and opens it as a stream.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QuaveVan.Helpers
{
	public static class AssemblyHelper
	{
        public static Stream GetEmbeddedResourceStream(string resourceFileName, Assembly assembly = null)
        {
            // Without an assembly argument, the search runs in the assembly of the method that
            // called this one.
            if (assembly == null)
                assembly = Assembly.GetCallingAssembly();

            // One match is expected: with several, Single throws; with none, the caller gets null.
            var names = assembly.GetManifestResourceNames().Where(x => x.EndsWith(resourceFileName, StringComparison.CurrentCultureIgnoreCase)).ToList();
            if (names.Count > 0)
                return assembly.GetManifestResourceStream(names.Single());
            return null;
        }
    }
}
