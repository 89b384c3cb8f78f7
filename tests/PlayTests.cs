/*
 * Plays through pet selection, the spa tools and the germ screen. Pick taps Play and a pet, then
 * waits 1.52 s, just past the 1.4 + 0.12 s the first test shows the spa needs to open. KillGerms
 * pushes the germ screen directly and taps germs in rounds of 1.5 s until it reaches the count.
 * DressUpTests reuses Pick, so its timing matters there too.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Picks the pet, and gives what was printed on picking it.
	/// </summary>
	public static string Pick(Game game, int pet)
	{
		return game.Do("tap OnClickPlay", "tap OnCharacterSelection " + pet, "wait 1.52");
	}

	/// <summary>
	/// Opens the germ screen, as the magnifier does, and kills germs as they pop up.
	/// </summary>
	static GermKillingScreen KillGerms(Game game, int count)
	{
		game.Navigation.PushPanel(GameNavigationController.GameState.GermKillingScreen);
		GermKillingScreen screen = game.Top<GermKillingScreen>();
		// A round in which no germ shows just leads to another wait.
		while (count > 0)
		{
			game.Do("wait 1.5");
			// Only germs with an enabled collider can be tapped, and Take keeps the taps from
			// passing the count. ToList fixes the set before tapping changes the colliders.
			foreach (GameObject germ in screen.germs.Where(g => g.GetComponent<BoxCollider>().enabled).Take(count).ToList())
			{
				game.Do("tap BecteriaClick " + germ.name);
				count--;
			}
		}
		// Lets the last kill's effects run before the screen is returned.
		game.Do("wait 0.3");
		return screen;
	}

	[Theory]
	[InlineData(0, "meow")]
	[InlineData(1, "woof")]
	public void APickedPetPlaysItsSoundAndTheShineThenTheSpaOpensWithIt(int pet, string sound)
	{
		using Game game = new Game();
		// After 1.1 s idle, both pets blink and turn their heads.
		string selection = game.Do("tap OnClickPlay", "wait 1.1", "show");
		Assert.Contains("blink [kikkyCloseLidTexture]", selection);
		Assert.Contains("blink [junoCloseLidTexture]", selection);
		Assert.Contains("head turned", selection);

		Assert.Contains("AudioSource: plays " + sound, game.Do("tap OnCharacterSelection " + pet));
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		// 1.4 s after the pick the selection is still on top; 0.12 s more opens the spa.
		game.Do("wait 1.4");
		Assert.Equal(GameNavigationController.GameState.SelectionScene, game.TopState);

		game.Do("wait 0.12");
		SpaPanel spa = game.Top<SpaPanel>();
		Assert.Equal(pet, game.Manager.CharacterNumber);
		Assert.True(spa.petPanels[pet].activeSelf);
		Assert.False(spa.petPanels[1 - pet].activeSelf);
		Assert.Equal("body", (pet == 0 ? spa.catFeatures : spa.dogFeatures)[0].mainTexture.name);
	}

	[Theory]
	[InlineData(0, "HairsPink")]
	[InlineData(1, "HairsDarkbrown")]
	public void EachFilledBarBringsTheNextToolAndTheMagnifierOpensTheGermScreen(int pet, string fur)
	{
		using Game game = new Game();
		Pick(game, pet);
		SpaPanel spa = game.Top<SpaPanel>();
		// Only the shower is on the shelf at first, and dragging a tool that is not shown prints a
		// message instead.
		Assert.Equal(new[] { "Shower" }, spa.shelfItems.Where(tool => tool.activeSelf).Select(tool => tool.name));
		Assert.Equal("No Shampu on SpaPanel\n", game.Do("drag Shampu 1000"));
		// A drag of 20 is too short to show the progress bar.
		game.Do("drag Shower 20");
		Assert.False(spa.progressBar.activeSelf);

		// A drag of 500 fills the bar halfway, in line with each drag of 1000 below finishing a
		// tool.
		game.Do("wait 1", "drag Shower 500");
		Assert.Equal(0.5f, spa.progressBar.transform.GetChild(0).GetComponent<UIProgressBar>().value, 2);
		// Each filled tool leaves the shelf. The shower comes round twice, the second time as
		// Shower1.
		foreach (string tool in new[] { "Shower", "Shampu", "Shower1", "Towel", "Brush" })
		{
			game.Do("wait 1", "drag " + tool + " 1000");
			Assert.False(spa.shelfItems.Single(item => item.name == tool).activeSelf);
		}
		Assert.Equal(new[] { "Megnify" }, spa.shelfItems.Where(tool => tool.activeSelf).Select(tool => tool.name));

		// The magnifier needs only a short drag. The sixth fur then shows the picked pet's set:
		// pink for the cat, dark brown for the dog.
		game.Do("drag Megnify 20");
		Assert.Equal(GameNavigationController.GameState.GermKillingScreen, game.TopState);
		game.Do("wait 0.02");
		Assert.Same(Resources.Load<Texture>(fur + "/6"), game.Top<GermKillingScreen>().Furs[5].mainTexture);
	}

	[Fact]
	public void ATappedGermDiesOnceAndTheNinthBringsBackTheSpaWithOnlyItsNextButton()
	{
		using Game game = new Game();
		Pick(game, 1);
		GermKillingScreen screen = KillGerms(game, 1);
		// The killed germ is found by its texture; ?. skips children that have no UITexture.
		GameObject dead = screen.gameObject.transform.Cast<Transform>().Single(germ => germ.GetComponent<UITexture>()?.mainTexture.name == "germdead").gameObject;
		// A dead germ can't be tapped again, so the count stays at 1 and the bar reads 1/9, about
		// 0.11.
		Assert.Equal(dead.name + " can't be tapped now\n", game.Do("tap BecteriaClick " + dead.name));
		Assert.Equal(1, game.Manager.becteriakillednumber);
		Assert.Equal(0.11f, screen.progressBar.GetComponent<UIProgressBar>().value, 3);

		// Nine kills on a reopened screen bring the shine and, after 1.1 s, the spa.
		game.Navigation.PopMenu();
		KillGerms(game, 9);
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		game.Do("wait 1.1");
		SpaPanel spa = game.Top<SpaPanel>();
		Assert.True(spa.nextButton.activeSelf);
		Assert.DoesNotContain(spa.shelfItems, tool => tool.activeSelf);
		Assert.False(spa.progressBar.activeSelf);
	}

	[Fact]
	public void TheSpaGoesOnToTheDressUpOrBackToTheSelection()
	{
		using Game game = new Game();
		Pick(game, 0);
		KillGerms(game, 9);
		// Next goes on to MakeOver. After a pop and the wait that rebuilds the spa, Previous goes
		// back to the selection.
		game.Do("wait 1.1", "tap NextButtonClicked");
		Assert.Equal(GameNavigationController.GameState.MakeOver, game.TopState);
		game.Navigation.PopMenu();
		game.Do("wait 0.02", "tap PreviousButtonClicked");
		Assert.Equal(GameNavigationController.GameState.SelectionScene, game.TopState);
	}
}
