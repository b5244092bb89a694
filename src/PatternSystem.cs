using UnityEngine;

/// <summary>
/// Tells whether the game has finished loading.
/// </summary>
public class PatternSystem : MonoBehaviour
{
	public static PatternSystem instance;

	private bool loadingComplete;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		loadingComplete = true;
	}

	public bool GetLoadingComplete()
	{
		return loadingComplete;
	}
}
