/*
 * Gathers computer names visible through the WinNT directory provider by walking two levels: each
 * child of the root, then each entry under that child.
 */
using System.Collections.Generic;
using System.DirectoryServices;
using CV.Data.Interfaces;

namespace CV.Data.Classes
{
	/// <summary>
	/// This class lists all computers in Microsoft Windows network.
	/// </summary>
	public class NetworkBrowser3 : INetworkBrowser
	{
		public IList<string> GetNetworkComputers()
		{
			List<string> computerNames = new List<string>();

			//create domain entry
			DirectoryEntry root = new DirectoryEntry("WinNT:");

            foreach (object child in root.Children)
            {
                foreach (DirectoryEntry obj in ((DirectoryEntry)child).Children)
                {
                    // Entries named Schema are skipped and only those whose schema class is
                    // Computer are kept, so the list can be empty.
                    if (obj.Name != "Schema")
                    {
                        if (obj.SchemaClassName == "Computer")
                        {
                            computerNames.Add(obj.Name);
                        }
                    }
                }
            }

			return computerNames;
		}
	}
}
