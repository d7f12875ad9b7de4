/*
 * Plays the two gameplay controllers through the host. Each test reaches a level the way a player
 * does: it loads a level menu, picks the level, presses Ok and waits four seconds for the delayed
 * load. It then kills tagged objects, sets the health bar or presses buttons, and reads the
 * results from the screen, PlayerPrefs, the engine log and placeholders found by name. Prefs that
 * a check depends on are set before entering, since the controller reads them while setting up.
 * The shooter kit's part is played by setting FPSPlayer.check and Gamecontroller3.lvlfailled
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : HostTest
{
	/// <summary>
	/// The gameplay HUD placeholders that pause hides and resume shows again.
	/// </summary>
	static readonly string[] Hud = { "PauseBtn", "Radar", "Heath", "Pusebtn", "Control", "FpsUI" };

	/// <summary>Picks the level in the menu and presses Ok, as the player reaches the gameplay.</summary>
	static string Enter(string menu, int level) => Play("load " + menu, "click lv" + level, "click Ok", "wait 4");

	/// <summary>
	/// The Attacking menu leads to GamePlay2.
	/// </summary>
	static string Attack(int level) => Enter("Level-Selection-Attacking", level);

	/// <summary>
	/// Mission Selection leads to GamePlay3.
	/// </summary>
	static string Attack2(int level) => Enter("Mission Selection", level);

	[Fact]
	public void Setup_places_the_player_shows_the_level_and_arms_the_owned_guns()
	{
		Prefs(("M5", 1), ("Ak47", 0));
		var screen = Attack(2);
		Assert.StartsWith("scene GamePlay2", screen);
		Assert.Contains("lv2", Shown(screen));
		Assert.DoesNotContain("lv1", Shown(screen));
		// The 3 is the three Enemy objects the host puts under each level placeholder.
		Assert.Contains("remaining_enemy = \"3  / 5\"", screen);
		var position = GameObject.FindGameObjectWithTag("Player").transform.position;
		// Exact float equality, so any change to the spawn numbers breaks this check.
		Assert.Equal((11.4f, 74.63325f, -72.9f), (position.x, position.y, position.z));
		Assert.True(GameObject.Find("M5").GetComponent<WeaponBehavior>().haveWeapon);
		Assert.False(GameObject.Find("Ak47").GetComponent<WeaponBehavior>().haveWeapon);
	}

	[Fact]
	public void Hud_counts_enemies_left_and_the_kit_refills_health()
	{
		Attack(3);
		// "kill" defaults to a count of 1, so one Enemy goes and the count drops from 3 to 2.
		var screen = Play("kill Enemy", "health 0.4");
		Assert.Contains("remaining_enemy = \"2  / 7\"", screen);
		Assert.Contains("healthbar = 0.4", screen);
		// While check is set, the controller refills the bar on the next frame. It is cleared at
		// once because the static would otherwise carry into later tests.
		FPSPlayer.check = true;
		screen = Play("health 0.4");
		FPSPlayer.check = false;
		Assert.Contains("healthbar = 1", screen);
	}

	[Fact]
	public void Clear_saves_the_unlock_then_shows_the_reward_two_seconds_later()
	{
		// The reward adds 3500 coins, 4000 cash and 2000 diamonds, so 100, 200 and 300 become
		// 3600, 4200 and 2300. Clearing level 4 sets lv14, ten above the level number.
		Prefs(("lv14", 0), ("allcoins", 100), ("allcash", 200), ("alldmd", 300));
		Attack(4);
		Play("kill Enemy 3");
		Assert.Equal(1, PlayerPrefs.GetInt("lv14"));
		// 1.9 s is 114 frames, short of the two-second delay; the next 0.2 s (12 frames) passes
		// it.
		Assert.DoesNotContain("cleared", Shown(Play("wait 1.9")));
		var screen = Play("wait 0.2");
		Assert.Contains("cleared", Shown(screen));
		Assert.Contains("(time scale 0)", screen);
		Assert.Equal((3600, 4200, 2300), (PlayerPrefs.GetInt("allcoins"), PlayerPrefs.GetInt("allcash"), PlayerPrefs.GetInt("alldmd")));
		Assert.Contains("TotalCoin = \"3600\"", screen);
		Assert.Contains("TotalCash = \"4200\"", screen);
		Assert.Contains("totalGold = \"2300\"", screen);
	}

	[Fact]
	public void Health_at_zero_with_enemies_left_fails_the_level()
	{
		Attack(1);
		// 0.02 s rounds to a single frame, enough for the controller to see the empty bar.
		var screen = Play("health 0", "wait 0.02");
		Assert.Contains("failed", Shown(screen));
		Assert.DoesNotContain("cleared", Shown(screen));
		Assert.Contains("(time scale 0)", screen);
	}

	[Theory]
	[InlineData("Level-Selection-Attacking")]
	[InlineData("Mission Selection")]
	public void Pause_hides_the_hud_and_stops_time_until_resume(string menu)
	{
		Enter(menu, 1);
		// Either scene may lack the radar; the ?? defaults then let both radar checks pass.
		var radar = GameObject.Find("radarSyatem")?.GetComponent<RadarSystem>();
		var screen = Play("click Paused");
		Assert.Contains("paused", Shown(screen));
		Assert.Empty(Hud.Intersect(Shown(screen)));
		Assert.Contains("(time scale 0)", screen);
		Assert.False(radar?.enabled ?? false);
		screen = Play("click resume");
		Assert.DoesNotContain("paused", Shown(screen));
		// Intersect keeps Hud's order, so this equality needs every HUD name shown.
		Assert.Equal(Hud, Hud.Intersect(Shown(screen)));
		Assert.Contains("(time scale 1)", screen);
		Assert.True(radar?.enabled ?? true);
	}

	[Theory]
	[InlineData("Level-Selection-Attacking", "GamePlay2", "Level-Selection-Attacking")]
	[InlineData("Mission Selection", "GamePlay3", "Mission Selection")]
	public void Buttons_restart_leave_show_mines_and_open_store_pages(string menu, string gameplay, string next)
	{
		Enter(menu, 2);
		// Restart reloads the same gameplay, so the count is back at three after one Enemy was
		// killed.
		var screen = Play("kill Enemy", "click restart");
		Assert.StartsWith("scene " + gameplay, screen);
		Assert.Contains("remaining_enemy = \"3  / ", screen);
		screen = Play("click Minetrig");
		Assert.Contains("Mines", Shown(screen));
		Assert.DoesNotContain("Minebtn", Shown(screen));
		Play("click rate");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", log.ToString());
		Assert.StartsWith("scene " + next, Play("click next"));
		Enter(menu, 2);
		Assert.StartsWith("scene Loading", Play("click home"));
		Enter(menu, 2);
		Assert.StartsWith("scene Scenes", Play("click scene"));
	}

	[Fact]
	public void Two_other_games_buttons_open_their_store_pages()
	{
		Attack(1);
		Play("click SuperCar3DAdventureParking", "click CoverAttackDeadlyShooters");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.parkinggame", log.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.shootergame", log.ToString());
	}

	[Fact]
	public void Attack2_setup_places_the_player_and_counts_the_level()
	{
		Prefs(("Sniper", 1));
		var screen = Attack2(1);
		Assert.StartsWith("scene GamePlay3", screen);
		Assert.Contains("lv1", Shown(screen));
		Assert.Contains("remaining_enemy = \"3  / 90\"", screen);
		Assert.Equal(-133.89f, GameObject.FindGameObjectWithTag("Player").transform.position.x);
		Assert.True(GameObject.Find("Sniper").GetComponent<WeaponBehavior>().haveWeapon);
	}

	[Fact]
	public void Attack2_clear_saves_the_unlock_and_shows_the_reward_at_once()
	{
		Prefs(("lvl16", 0), ("allcoins", 0), ("allcash", 0), ("alldmd", 0));
		Attack2(6);
		var screen = Play("kill Enemy 3", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("lvl16"));
		Assert.Contains("cleared", Shown(screen));
		Assert.Contains("(time scale 0)", screen);
		Assert.Equal((3500, 4000, 2000), (PlayerPrefs.GetInt("allcoins"), PlayerPrefs.GetInt("allcash"), PlayerPrefs.GetInt("alldmd")));
		Assert.False(GameObject.Find("radarSyatem").GetComponent<RadarSystem>().enabled);
		Assert.False(GameObject.Find("MainCam").GetComponent<AudioListener>().enabled);
	}

	[Theory]
	[InlineData(11, "lvl21", "lv21")]
	[InlineData(14, "lvl24", "lv24")]
	[InlineData(5, "lvl15", "lvl23")]
	public void Attack2_clear_saves_its_own_flag_and_no_other(int level, string flag, string other)
	{
		Prefs((flag, 0), (other, 0));
		// Clicking lv13 in the Attacking menu first sets that menu's static level number. The
		// theory therefore checks that GamePlay3 saves by its own menu's level (5 gives lvl15) and
		// not by the other menu's.
		Play("load Level-Selection-Attacking", "click lv13");
		Attack2(level);
		Play("kill Enemy 3", "wait 0.02");
		Assert.Equal((1, 0), (PlayerPrefs.GetInt(flag), PlayerPrefs.GetInt(other)));
	}

	[Fact]
	public void Attack2_fails_when_every_friend_is_lost_or_the_kit_fails_the_level()
	{
		Attack2(1);
		// GamePlay3 levels hold two Friend objects, so the first kill leaves one and only the
		// second fails the level.
		var screen = Play("kill Friend");
		Assert.DoesNotContain("failed", Shown(screen));
		screen = Play("kill Friend");
		Assert.Contains("failed", Shown(screen));
		Assert.Contains("(time scale 0)", screen);
		Attack2(1);
		// Set after entering, so the failure must come from the next frame.
		Gamecontroller3.lvlfailled = true;
		Assert.Contains("failed", Shown(Play("wait 0.02")));
	}
}
