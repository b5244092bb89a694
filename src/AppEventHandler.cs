using System;
using UnityEngine;

/// <summary>
/// Hears when a store purchase ends and tells the game.
/// </summary>
public class AppEventHandler : MonoBehaviour
{
	public static AppEventHandler Instance;

	public event Action<bool> OnTransactionFinished;

	void Awake()
	{
		Instance = this;
	}

	public void OnPurchaseFinished(string productId, bool succeeded)
	{
		if (succeeded && (productId == "com.om.blocky.motorbikes.starterpack" || productId == "com.om.blocky.motorbikes.starterpackoffer"))
		{
			ShopCharacter.Instance.starterPackUnlocked = true;
		}

		OnTransactionFinished?.Invoke(succeeded);
	}
}
