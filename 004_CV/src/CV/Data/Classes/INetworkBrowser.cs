using System.Collections.Generic;

namespace CV.Data.Classes
{
    /// <summary>
    /// Provides access to read the hosts / computers on the local windows network.
    /// </summary>
    public interface INetworkBrowser
    {
        /// <summary>
        /// Gets the network computers' hosts and IP Addresses, throws an exception if an error occurs during the process.
        /// </summary>
        IList<string> GetNetworkComputers();
    }
}
