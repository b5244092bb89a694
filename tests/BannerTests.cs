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
		Assert.Equal(1.99m.ToString("C") + " " + 2.99m.ToString("C") + " X3 X2 X1 X500 X10 X5 X4 X2 X1000 X20 True False", string.Join(" ", shown));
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
		Bridge.paid = false;
		Program.Send(banner, "OnEnable");
		Assert.Equal(new[] { "starterPack shown: False", "boostPack shown: True" }, Program.Show(banner)[12..]);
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
