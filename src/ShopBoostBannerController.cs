/*
 * Shows a shop banner offering either a starter pack or a boost pack, and starts purchases of
 * them. On enable, once the pattern system reports loading complete, it shows the starter pack
 * while it is not unlocked and the boost pack otherwise, then fills in prices and item counts. A
 * click subscribes to the transaction-finished event and requests the purchase. The handler swaps
 * the starter pack for the boost pack on success, then unsubscribes.
 */
using UnityEngine;

public class ShopBoostBannerController : MonoBehaviour 
{
    private const string starterPackProductID = "com.om.blocky.motorbikes.starterpack";
    private const string starterPackOfferProductID = "com.om.blocky.motorbikes.starterpackoffer";

    [SerializeField] private UILabel starterPackPrice;
    [SerializeField] private UILabel boostPackPrice;

    [SerializeField] private UILabel starterPackImpulsesAmount;
    [SerializeField] private UILabel starterPackShieldsAmount;
    [SerializeField] private UILabel starterPackMultipliersAmount;
    [SerializeField] private UILabel starterPackCoinsAmount;
    [SerializeField] private UILabel starterPackBucksAmount;

    [SerializeField] private UILabel boostPackImpulsesAmount;
    [SerializeField] private UILabel boostPackShieldsAmount;
    [SerializeField] private UILabel boostPackMultipliersAmount;
    [SerializeField] private UILabel boostPackCoinsAmount;
    [SerializeField] private UILabel boostPackBucksAmount;

    [SerializeField] private GameObject starterPack;
    [SerializeField] private GameObject boostPack;

    [SerializeField] private TimerOfferController starterLimitedOfferController;
    void OnEnable()
    {
        // If loading is not complete, nothing is refreshed until the object is enabled again.
        if (PatternSystem.instance != null && PatternSystem.instance.GetLoadingComplete ())
        {
            starterPack.SetActive (!ShopCharacter.Instance.IsStarterPackUnlocked ());
            boostPack.SetActive (ShopCharacter.Instance.IsStarterPackUnlocked ());
			setPrices ();
			setStarterPackAmounts ();
			setBoostPackAmounts ();
        }
    }

	void setPrices()
	{
		// While the timed offer runs, the offer product's price is shown; after it expires, the
		// regular starter pack price is shown.
		starterPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice (starterLimitedOfferController.OfferHasExpired () ? starterPackProductID : starterPackOfferProductID);
		boostPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice ("com.om.blocky.motorbikes.boostpack");
	}

	void setStarterPackAmounts()
	{
		// Item counts always come from the regular starter pack, even when the offer product is
		// the one priced.
		Purchases.Pack pack = Purchases.PurchasesManager.Instance.GetPackWithId (starterPackProductID);
		starterPackImpulsesAmount.text = "X" + pack.ImpulsesAmount;
		starterPackShieldsAmount.text = "X" + pack.ShieldsAmount;
		starterPackMultipliersAmount.text = "X" + pack.MultipliersAmount;
        starterPackBucksAmount.text = "X" + pack.BucksAmount;
        starterPackCoinsAmount.text = "X" + pack.CoinsAmount;
	}

	void setBoostPackAmounts()
	{
		Purchases.Pack pack = Purchases.PurchasesManager.Instance.GetPackWithId ("com.om.blocky.motorbikes.boostpack");
		boostPackImpulsesAmount.text = "X" + pack.ImpulsesAmount;
		boostPackShieldsAmount.text = "X" + pack.ShieldsAmount;
		boostPackMultipliersAmount.text = "X" + pack.MultipliersAmount;
		boostPackBucksAmount.text = "X" + pack.BucksAmount;
        boostPackCoinsAmount.text = "X" + pack.CoinsAmount;
	}

	public void OnStarterPackClicked()
	{
			// Uses the same expiry choice as setPrices, so the product bought matches the price
			// shown.
			buyPack(starterLimitedOfferController.OfferHasExpired() ? starterPackProductID : starterPackOfferProductID);
	}

	public void OnBoostPackClicked()
	{
		buyPack("com.om.blocky.motorbikes.boostpack");
	}

	private void buyPack(string packId)
	{
		AppEventHandler.Instance.OnTransactionFinished += onTransactionFinished;

		if (PatternSystem.instance.GetLoadingComplete ()) {
			// The shop's buying flag is set before the purchase request is sent.
			ShopCharacter.Instance.buying = true;
			AlleTro.Bridge.buyProduct (packId);
		}
	}

	void onTransactionFinished (bool succeeded)
	{
		// The starter pack check means a boost pack purchase leaves the banner as it is.
		if (succeeded && starterPack.activeSelf)
		{
			starterPack.SetActive(false);
			boostPack.SetActive(true);
		}

		// Unsubscribes whether or not the transaction succeeded.
		AppEventHandler.Instance.OnTransactionFinished -= onTransactionFinished;
	}
}
