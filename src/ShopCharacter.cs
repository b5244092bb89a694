using UnityEngine;

/// <summary>
/// Holds what the player owns from the shop.
/// </summary>
public class ShopCharacter : MonoBehaviour
{
	public static ShopCharacter Instance;

	public bool buying;
	public bool starterPackUnlocked;

	void Awake()
	{
		Instance = this;
	}

	public bool IsStarterPackUnlocked()
	{
		return starterPackUnlocked;
	}
}
