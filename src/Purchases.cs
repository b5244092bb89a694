using System.Collections.Generic;

namespace Purchases
{
	/// <summary>
	/// The items that one pack gives.
	/// </summary>
	public class Pack
	{
		public int ImpulsesAmount, ShieldsAmount, MultipliersAmount, CoinsAmount, BucksAmount;
	}

	/// <summary>
	/// Finds the pack that a product ID gives.
	/// </summary>
	public class PurchasesManager
	{
		public static readonly PurchasesManager Instance = new PurchasesManager();

		private readonly Dictionary<string, Pack> packs = new Dictionary<string, Pack>
		{
			{ "com.om.blocky.motorbikes.starterpack", new Pack { ImpulsesAmount = 3, ShieldsAmount = 2, MultipliersAmount = 1, CoinsAmount = 500, BucksAmount = 10 } },
			{ "com.om.blocky.motorbikes.boostpack", new Pack { ImpulsesAmount = 5, ShieldsAmount = 4, MultipliersAmount = 2, CoinsAmount = 1000, BucksAmount = 20 } }
		};

		public Pack GetPackWithId(string id)
		{
			return packs[id];
		}
	}
}
