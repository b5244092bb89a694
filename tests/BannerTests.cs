/*
 * Checks the banner by comparing Show output before and after each step. OnEnable changes nothing
 * until PatternSystem has started. A starter pack click swaps the packs only when the bridge
 * reports payment. A boost purchase leaves the banner alone. The offer timer expires once its
 * hours are zero.
 */
using System.Reflection;
using AlleTro;
using Xunit;

public class BannerTests
{
	[Fact]
	public void OpeningTheShopShowsTheStarterPackOnceLoaded()
	{
		var banner = Program.BuildScene();
		var built = Program.Show(banner);
		Program.Send(banner, "OnEnable");
		Assert.Equal(built, Program.Show(banner));

		Program.Send(PatternSystem.instance, "Start");
		Program.Send(banner, "OnEnable");
		var shown = Program.Show(banner).ConvertAll(line => line.Split(": ")[1]);
		// The bridge's prices come first, formatted as currency. Then come the starter and boost
		// pack amounts, each in the order impulses, shields, multipliers, coins, bucks.
		Assert.Equal($"{1.99m:C} {2.99m:C} X3 X2 X1 X500 X10 X5 X4 X2 X1000 X20 True False", string.Join(" ", shown));
	}

	[Fact]
	public void BuyingTheStarterPackSwapsTheBannerOnlyWhenPaid()
	{
		var banner = Program.OpenShop();
		var opened = Program.Show(banner);
		banner.OnStarterPackClicked();
		Assert.Equal(opened, Program.Show(banner));

		Bridge.paid = true;
		banner.OnStarterPackClicked();
		// Paid is static, so it is reset to keep later tests unpaid.
		Bridge.paid = false;
		var swapped = Program.Show(banner);
		Assert.Equal(new[] { "starterPack shown: False", "boostPack shown: True" }, swapped[12..]);
		Program.Send(banner, "OnEnable");
		Assert.Equal(swapped, Program.Show(banner));
	}

	[Fact]
	public void BuyingTheBoostPackLeavesTheBanner()
	{
		var banner = Program.OpenShop();
		ShopCharacter.Instance.starterPackUnlocked = true;
		Program.Send(banner, "OnEnable");
		var opened = Program.Show(banner);
		Bridge.paid = true;
		banner.OnBoostPackClicked();
		Bridge.paid = false;
		Assert.Equal(opened, Program.Show(banner));
	}

	[Fact]
	public void TheOfferExpiresAfterItsHours()
	{
		var timer = new TimerOfferController();
		Assert.False(timer.OfferHasExpired());
		typeof(TimerOfferController).GetField("offerHours", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(timer, 0);
		Assert.True(timer.OfferHasExpired());
	}
}
