// Stand-in for the native platform plug-in: answers from a list of installed package names, as
// the device would report them.
using System.Collections.Generic;

public class PlatformToolsManager {
	public static readonly PlatformToolsManager Instance = new PlatformToolsManager();
	public List<string> installedPackages = new List<string>();

	public bool IsAppInstalled(string package) {
		return installedPackages.Contains(package);
	}
}
