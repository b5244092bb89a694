using System;
using UnityEngine;

/// <summary>
/// Runs the limited offer for a number of hours from when the scene loads.
/// </summary>
public class TimerOfferController : MonoBehaviour
{
	[SerializeField] private int offerHours = 24;

	private readonly DateTime sceneLoaded = DateTime.Now;

	public bool OfferHasExpired()
	{
		return DateTime.Now >= sceneLoaded.AddHours(offerHours);
	}
}
