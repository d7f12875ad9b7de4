/*
 * Checks the Guns menu: each button sets Guns.Counter to its number and the shop loads on the next
 * frame, and Back loads the main menu.
 */
using Xunit;

public class GunsMenuTests : HostTest
{
	[Theory]
	[InlineData("Sniper", 1)]
	[InlineData("Mp5", 2)]
	[InlineData("Mp4", 3)]
	[InlineData("Pistol", 4)]
	[InlineData("Katan", 5)]
	[InlineData("Ak47", 6)]
	[InlineData("Knife", 7)]
	[InlineData("ShootGun", 8)]
	[InlineData("Sword", 9)]
	public void A_gun_button_sets_the_counter_and_opens_the_shop(string button, int counter)
	{
		Play("load Guns");
		// Press runs no frame, so the requested load waits for the single frame of "wait 0.02".
		Assert.True(Host.Press(button));
		Assert.Equal(counter, Guns.Counter);
		Assert.StartsWith("scene Select-Gun", Play("wait 0.02"));
	}

	[Fact]
	public void Back_loads_the_main_menu()
	{
		Assert.StartsWith("scene MainMenu", Play("load Guns", "click Back"));
	}
}
