/*
 * Tests the Attacking, Mission Selection and Challenge level menus through the host. It checks
 * which lock placeholders show for the saved unlock flags, the briefing and late Ok button after a
 * level is picked, the delayed load into gameplay after Ok, and leaving by back or Escape. LevelNo
 * reads the static level number of whichever of the first two menus is under test.
 */
using System.Linq;
using Xunit;

public class LevelMenuTests : HostTest
{
	const string Attack = "Level-Selection-Attacking", Attack2 = "Mission Selection";

	static int LevelNo(string menu) => menu == Attack ? LevelSelectionAttack.LevelNo : LevelSelectionAttack2.LevelNo;

	[Theory]
	[InlineData(Attack, "lv")]
	[InlineData(Attack2, "lvl")]
	public void Clearing_level_N_unlocks_level_N_plus_1_alone(string menu, string flag)
	{
		for (var n = 1; n <= 19; n++)
		{
			for (var m = 1; m <= 19; m++)
				Prefs((flag + (10 + m), m == n ? 1 : 0));
			var locks = Shown(Play("load " + menu)).Where(name => name[0] == 'l' && char.IsDigit(name[^1]));
			// Every lock from l2 to l20 shows except l(n+1): clearing level n opens level n+1
			// only.
			Assert.Equal(Enumerable.Range(2, 19).Where(l => l != n + 1).Select(l => "l" + l), locks);
		}
	}

	[Theory]
	[InlineData(Attack, "lv2", "Text2", 2, 8)]
	[InlineData(Attack, "lv3", "Text3", 3, 4)]
	[InlineData(Attack, "lv118", "Text18", 18, 8)]
	[InlineData(Attack2, "lv2", "Text2", 2, 8)]
	[InlineData(Attack2, "lv3", "Text3", 3, 4)]
	[InlineData(Attack2, "lv117", "Text17", 17, 8)]
	public void Picking_a_level_shows_its_briefing_and_the_ok_button_later(string menu, string button, string text, int level, int seconds)
	{
		var screen = Play("load " + menu, "click " + button);
		Assert.Contains("Instruction", Shown(screen));
		Assert.Contains(text, Shown(screen));
		Assert.Equal(level, LevelNo(menu));
		// For an 8 s delay, 7.9 s is 474 frames and the button is still hidden; 0.1 s more (6
		// frames) shows it.
		Assert.DoesNotContain("OkBtn", Shown(Play("wait " + (seconds - 0.1))));
		Assert.Contains("OkBtn", Shown(Play("wait 0.1")));
	}

	[Theory]
	[InlineData(Attack, "GamePlay2", 4)]
	[InlineData(Attack2, "GamePlay3", 3)]
	public void Ok_shows_loading_and_loads_the_gameplay_later(string menu, string gameplay, int seconds)
	{
		var screen = Play("load " + menu, "click lv5", "click Ok");
		Assert.Contains("loading", Shown(screen));
		Assert.StartsWith("scene " + menu, Play("wait " + (seconds - 0.1)));
		Assert.StartsWith("scene " + gameplay, Play("wait 0.1"));
		Assert.Equal(5, LevelNo(menu));
		// Only the Attacking menu shows the large banner ad on Ok.
		Assert.Equal(menu == Attack, log.ToString().Contains("Ad ShowAdmobLargeBannerAtBottomLeft"));
	}

	[Theory]
	[InlineData(Attack)]
	[InlineData(Attack2)]
	public void Back_and_escape_return_to_the_gun_shop(string menu)
	{
		Assert.StartsWith("scene Select-Gun", Play("load " + menu, "click back"));
		Assert.StartsWith("scene Select-Gun", Play("load " + menu, "key Escape"));
	}

	[Fact]
	public void Challenge_menu_unlocks_picks_and_loads_its_gameplay()
	{
		for (var n = 1; n <= 9; n++)
			Prefs(("lv" + n, n == 4 ? 1 : 0));
		var screen = Play("load Level-Selection-Challange");
		Assert.DoesNotContain("l5", Shown(screen));
		Assert.Contains("l4", Shown(screen));
		Assert.Contains("l6", Shown(screen));
		screen = Play("click lv10");
		Assert.Contains("Text9", Shown(screen));
		Assert.Equal(10, LevelSelectionChallange.LevelNo);
		Assert.Equal("Fill = 0", Line(screen, "Fill ="));
		screen = Play("click Ok");
		Assert.Contains("loading", Shown(screen));
		// The bar grows 0.0035 a frame: the Ok frame gives 0.0035 and one more frame gives 0.007.
		Assert.Equal("Fill = 0.0035", Line(screen, "Fill ="));
		Assert.Equal("Fill = 0.007", Line(Play("wait 0.02"), "Fill ="));
		// The load comes about three seconds after Ok: the scene is still the menu after 2.95 s
		// and is GamePlay1 three frames later.
		Assert.StartsWith("scene Level-Selection-Challange", Play("wait 2.95"));
		Assert.StartsWith("scene GamePlay1", Play("wait 0.05"));
		Assert.StartsWith("scene Selct-Scen", Play("load Level-Selection-Challange", "click back"));
		Assert.StartsWith("scene Selct-Scen", Play("load Level-Selection-Challange", "key Escape"));
	}
}
