/*
 * Tests the gun shop scene run by GunSeletion: the wallet texts, browsing a gun's panel with its
 * price and lock state, buying, selecting, and the remaining buttons. Each test writes the
 * PlayerPrefs it relies on before loading. Some tests change a pref mid-scene to show that the
 * script reads prefs again on later frames.
 */
using UnityEngine;
using Xunit;

public class GunShopTests : HostTest
{
	[Fact]
	public void Wallet_shows_the_saved_coins_cash_and_diamonds()
	{
		Prefs(("allcoins", 1200), ("allcash", 300), ("alldmd", 7));
		var screen = Play("load Select-Gun");
		Assert.Contains("Totalcointext = \"1200\"", screen);
		Assert.Contains("Totalcashtext = \"300\"", screen);
		Assert.Contains("Totaldiamondtext = \"7\"", screen);
	}

	[Fact]
	public void Browse_opens_the_gun_with_its_price_and_goes_back()
	{
		Prefs(("M4", 0), ("M5", 0));
		Play("load Select-Gun");
		// Loading the shop marks M4 as owned even when its pref was 0.
		Assert.Equal(1, PlayerPrefs.GetInt("M4"));
		var screen = Play("click M5btn");
		// The range [..6] takes the first six shown names, which follow the order of the script's
		// fields.
		Assert.Equal(new[] { "GunsPanel", "M5", "Buybtn", "GunPrizeCash", "Lock", "M5panel" }, Shown(screen)[..6]);
		Assert.Contains("gunsprizetext = \"8000\"", screen);
		screen = Play("click Back2");
		Assert.Contains("ButtonPanel", Shown(screen));
		Assert.DoesNotContain("GunsPanel", Shown(screen));
		Assert.Contains("Ad BackPress1", log.ToString());
	}

	[Theory]
	[InlineData("SGUNbtn", "Sgun", "GunprizeCoin", "15000")]
	[InlineData("Ak47btn", "Ak47", "GunprizeCoin", "30000")]
	[InlineData("Sniperbtn", "Sniper", "GunPrizeDmd", "100000")]
	public void Browse_shows_a_locked_gun_at_its_price_and_an_owned_one_unlocked(string button, string gun, string currency, string price)
	{
		Prefs((gun, 0));
		var screen = Play("load Select-Gun", "click " + button);
		Assert.Contains(currency, Shown(screen));
		Assert.Contains("Lock", Shown(screen));
		Assert.Contains("gunsprizetext = \"" + price + "\"", screen);
		Prefs((gun, 1));
		// One frame after the pref changes, the panel turns to Unlock without another click.
		screen = Play("wait 0.02");
		Assert.Contains("Unlock", Shown(screen));
		Assert.DoesNotContain("Lock", Shown(screen));
		Assert.DoesNotContain("Buybtn", Shown(screen));
	}

	[Theory]
	[InlineData("Pistolbtn")]
	[InlineData("Knifebtn")]
	[InlineData("Katanabtn")]
	[InlineData("M4btn")]
	public void Browse_shows_a_free_gun_unlocked_with_no_price(string button)
	{
		var screen = Play("load Select-Gun", "click " + button);
		Assert.Contains("Unlock", Shown(screen));
		Assert.DoesNotContain("Lock", Shown(screen));
		// Free guns leave the price text empty.
		Assert.Contains("gunsprizetext = \"\"", screen);
	}

	[Theory]
	[InlineData("M5btn", "M5", "allcash", 8000)]
	[InlineData("Ak47btn", "Ak47", "allcoins", 30000)]
	[InlineData("Sniperbtn", "Sniper", "alldmd", 50000)]
	[InlineData("SGUNbtn", "Sgun", "allcoins", 15000)]
	public void Buy_takes_the_price_saves_the_gun_and_shows_success_for_two_seconds(string button, string gun, string wallet, int price)
	{
		// The wallet holds the price plus 10, so exactly 10 must remain: M5 costs 8000, and 8010 −
		// 8000 = 10.
		Prefs((gun, 0), (wallet, price + 10));
		var screen = Play("load Select-Gun", "click " + button, "click Buyguns");
		Assert.Equal(10, PlayerPrefs.GetInt(wallet));
		Assert.Equal(1, PlayerPrefs.GetInt(gun));
		Assert.Contains("sucessfullbuy", Shown(screen));
		// The success panel is still up after 1.9 s and gone after 0.1 s more, two seconds in all.
		Assert.Contains("sucessfullbuy", Shown(Play("wait 1.9")));
		screen = Play("wait 0.1");
		Assert.DoesNotContain("sucessfullbuy", Shown(screen));
		Assert.Contains("Unlock", Shown(screen));
	}

	[Fact]
	public void Buy_short_of_money_shows_unable_to_buy_and_takes_nothing()
	{
		// One short of the 8000 price.
		Prefs(("M5", 0), ("allcash", 7999));
		var screen = Play("load Select-Gun", "click M5btn", "click Buyguns");
		Assert.Contains("UnabletoBuyPanel", Shown(screen));
		Assert.DoesNotContain("sucessfullbuy", Shown(screen));
		Assert.Equal(7999, PlayerPrefs.GetInt("allcash"));
		Assert.Equal(0, PlayerPrefs.GetInt("M5"));
	}

	[Fact]
	public void Select_asks_to_buy_a_locked_gun_and_plays_with_an_unlocked_one()
	{
		Prefs(("Ak47", 0));
		var screen = Play("load Select-Gun", "click Ak47btn", "click select");
		Assert.Contains("PleaseBuy", Shown(screen));
		Assert.StartsWith("scene Select-Gun", screen);
		screen = Play("click M4btn", "click select");
		Assert.StartsWith("scene Level-Selection-Attacking", screen);
	}

	[Fact]
	public void Other_buttons_leave_for_the_menu_or_store_play_the_ad_and_the_click()
	{
		Assert.StartsWith("scene MainMenu", Play("load Select-Gun", "click Back"));
		Assert.Contains("Ad BackPress1", log.ToString());
		Assert.StartsWith("scene Store-Inapp", Play("load Select-Gun", "click buyCoin"));
		Assert.DoesNotContain("BuyCoinPanel", Shown(Play("load Select-Gun", "click BackbuyCoin")));
		Play("click Free");
		Assert.Contains("Ad ShowAdmobRewardBasedVideo", log.ToString());
		// Emptied so that only the sound from Upgreat is left in the log.
		log.GetStringBuilder().Clear();
		Play("click Upgreat");
		Assert.Equal("PlayOneShot click", log.ToString().Trim());
	}
}
