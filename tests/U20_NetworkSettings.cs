using System;

namespace SOLRITO.Utils.Tests
{
    // Settings of the network peers, exported by .ci/start-network.sh; a missing one fails the test.
    internal static class NetworkSettings
    {
        public static string Get(string name) => Environment.GetEnvironmentVariable(name)
            ?? throw new InvalidOperationException(name + " is not set: source .ci/start-network.sh first");
    }
}
