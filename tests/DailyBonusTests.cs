/*
 * Checks the bonus granted on launch by setting the stored last-opened time back a number of hours
 * and relaunching through Game, which keeps PlayerPrefs across launches. Each launch's text is cut
 * from the shared output, so a test sees only what that launch printed. The waits then let the
 * popups after a launch run before the top state or the locks are checked.
 */
using System;
using UnityEngine;
using Xunit;

public class DailyBonusTests
{
	/// <summary>
	/// Launches again with the stored time set back, and gives what the launch printed.
	/// </summary>
	static string LaunchHoursLater(Game game, int hours)
	{
		// Set just before Launch, so the relaunch sees a last-opened time this many hours ago in
		// place of the one the previous launch stored.
		PlayerPrefs.SetString("GameLastOpened", DateTime.Now.AddHours(-hours).ToString());
		// Output only grows, so its length before the launch marks where this launch's text
		// begins.
		int start = game.Output.Length;
		game.Launch();
		return game.Output.Substring(start);
	}

	[Fact]
	public void AFirstLaunchStoresTheTimeAndSchedulesTheFirstNotification()
	{
		using Game game = new Game();

		Assert.Contains("UnityLocalNotification: #2231 in 86400 s: Congratulations: You have just unlocked Mitty", game.Output);
		// With a null default this passes only if the first launch stored a value.
		Assert.NotNull(PlayerPrefs.GetString("GameLastOpened", null));
		// Five seconds on, nothing covers the menu, so a first launch brings no bonus popup.
		game.Do("wait 5");
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}

	[Fact]
	public void ALaunchOnceTheHoursHavePassedGrantsTheNextLockedItem()
	{
		using Game game = new Game();
		// At 23 hours no notification is scheduled and, after the wait, the menu is still on top.
		Assert.DoesNotContain("UnityLocalNotification", LaunchHoursLater(game, 23));
		game.Do("wait 5");
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);

		// At 25 hours a bonus is granted, and the scheduled notification names Juno, the item
		// after the one granted.
		Assert.Contains("UnityLocalNotification: #2231 in 86400 s: Congratulations: You have just unlocked Juno", LaunchHoursLater(game, 25));
		// At 2.1 s the popup already shows Mitty while item 2 is still locked; by 4 s in all it is
		// unlocked.
		game.Do("wait 2.1");
		Assert.Equal("Mitty", game.Top<CongratzPopup>().imageName.text);
		Assert.True(game.Manager.characterList["2"].isLocked);
		game.Do("wait 1.9");
		Assert.False(game.Manager.characterList["2"].isLocked);
		Assert.True(game.Manager.characterList["3"].isLocked);
	}

	[Fact]
	public void TheTenthItemIsUnlockedAndNotGrantedAgain()
	{
		using Game game = new Game();
		// Unlocks nine items and leaves toy 8 as the next locked one to grant.
		foreach (BaseItem item in new[] { game.Manager.characterList["2"], game.Manager.characterList["3"], game.Manager.glassesList["7"], game.Manager.glassesList["8"], game.Manager.hatsList["7"], game.Manager.hatsList["8"], game.Manager.bowsList["7"], game.Manager.bowsList["8"], game.Manager.toysList["7"] })
		{
			item.isLocked = false;
		}

		// With the last item granted, no notification is scheduled.
		Assert.DoesNotContain("UnityLocalNotification", LaunchHoursLater(game, 25));
		game.Do("wait 4");
		Assert.Equal("Toy 8", game.Top<CongratzPopup>().imageName.text);
		Assert.False(game.Manager.toysList["8"].isLocked);

		// A second bonus launch finds nothing locked to grant, so no popup covers the menu.
		LaunchHoursLater(game, 25);
		game.Do("wait 4");
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}
}
