// Stand-in for the AlleTro store bridge: prices from its own catalogue; answers unpaid.
using System.Collections.Generic;

namespace AlleTro
{
	public static class Bridge
	{
		public static bool paid;

		private static readonly Dictionary<string, decimal> prices = new Dictionary<string, decimal>
		{
			{ "com.om.blocky.motorbikes.starterpack", 4.99m },
			{ "com.om.blocky.motorbikes.starterpackoffer", 1.99m },
			{ "com.om.blocky.motorbikes.boostpack", 2.99m }
		};

		public static string getProductLocalizedPrice(string productId)
		{
			return prices[productId].ToString("C");
		}

		public static void buyProduct(string productId)
		{
			AppEventHandler.Instance.OnPurchaseFinished(productId, paid);
		}
	}
}
