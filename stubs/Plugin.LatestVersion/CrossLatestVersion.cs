// Stand-in for the Plugin.LatestVersion package (not served by the registry): the store's listing
// of app versions. The store lists no app until the device or a test lists one.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.LatestVersion
{
    public class CrossLatestVersion
    {
        public static CrossLatestVersion Current { get; } = new CrossLatestVersion();

        private readonly Dictionary<string, string> versiones = new Dictionary<string, string>();

        public void ListarVersion(string appId, string version)
        {
            versiones[appId] = version;
        }

        public Task<string> GetLatestVersionNumber(string appName)
        {
            string version;
            if (appName == null || !versiones.TryGetValue(appName, out version))
                throw new LatestVersionException("The store does not list " + appName + ".");
            return Task.FromResult(version);
        }
    }

    public class LatestVersionException : Exception
    {
        public LatestVersionException(string message)
            : base(message)
        {
        }
    }
}
