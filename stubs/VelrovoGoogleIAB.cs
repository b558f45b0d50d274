// Stand-in for the billing plug-in: no store is reached, so itemPrices (item id to store price)
// stays empty unless a test fills it.
using System.Collections.Generic;

public class VelrovoGoogleIAB {
	public static readonly VelrovoGoogleIAB Instance = new VelrovoGoogleIAB();
	public Dictionary<string, string> itemPrices = new Dictionary<string, string>();
}
