/*
 * Drives the shop banner without an engine. BuildScene calls Awake on the three singletons and
 * fills every banner field. OpenShop then runs PatternSystem's Start and the banner's OnEnable.
 * Main presses each pack named on the command line and prints the banner's labels and pack
 * visibility.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scene, opens the shop and presses the named packs.
/// </summary>
public static class Program
{
	private const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void Main(string[] args)
	{
		ShopBoostBannerController banner = OpenShop();
		foreach (string pack in args)
		{
			// An argument such as Starter becomes OnStarterPackClicked. An unknown name makes
			// GetMethod return null, so Invoke throws.
			Send(banner, "On" + pack + "PackClicked");
		}

		Show(banner).ForEach(Console.WriteLine);
	}

	public static ShopBoostBannerController OpenShop()
	{
		ShopBoostBannerController banner = BuildScene();
		// PatternSystem.instance is set only by Awake in BuildScene, so Start must come after it
		// and before the banner's OnEnable.
		Send(PatternSystem.instance, "Start");
		Send(banner, "OnEnable");
		return banner;
	}

	public static ShopBoostBannerController BuildScene()
	{
		Send(new PatternSystem(), "Awake");
		Send(new ShopCharacter(), "Awake");
		Send(new AppEventHandler(), "Awake");
		ShopBoostBannerController banner = new ShopBoostBannerController();
		foreach (FieldInfo field in typeof(ShopBoostBannerController).GetFields(members))
		{
			// Each field gets a new instance from its parameterless constructor, so labels start
			// with null text and GameObjects start shown.
			field.SetValue(banner, Activator.CreateInstance(field.FieldType));
		}

		return banner;
	}

	public static void Send(object target, string message)
	{
		target.GetType().GetMethod(message, members).Invoke(target, null);
	}

	public static List<string> Show(ShopBoostBannerController banner)
	{
		List<string> lines = new List<string>();
		foreach (FieldInfo field in typeof(ShopBoostBannerController).GetFields(members))
		{
			object value = field.GetValue(banner);
			// Fields that are neither labels nor GameObjects are left out.
			if (value is UILabel label)
			{
				lines.Add(field.Name + ": " + label.text);
			}
			else if (value is GameObject pack)
			{
				lines.Add(field.Name + " shown: " + pack.activeSelf);
			}
		}

		return lines;
	}
}
