/*
 * Drives the dress-up screen for the cat (0) and the dog (1). DressUp picks the pet through
 * PlayTests.Pick and pushes MakeOver directly, skipping the spa's tools. Final wears one item of
 * each of the four kinds and then taps Next. The tests read the widgets of the pet in use, the tab
 * textures, and the final screen's sharing, links and pet offers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DressUpTests
{
	/// <summary>
	/// Picks the pet and opens the dress-up, as the spa's Next does.
	/// </summary>
	static MakeOver DressUp(Game game, int pet)
	{
		PlayTests.Pick(game, pet);
		// The panel is pushed directly, and the short wait lets it start before its component is
		// read.
		game.Navigation.PushPanel(GameNavigationController.GameState.MakeOver);
		game.Do("wait 0.02");
		return game.Top<MakeOver>();
	}

	/// <summary>
	/// Dresses the pet in one of each kind and goes on to the final screen.
	/// </summary>
	static FinalScreen Final(Game game, int pet)
	{
		DressUp(game, pet);
		// Each tab tap (0 glasses, 1 hats, 2 bows, 3 add-ons) is followed by an item of that kind,
		// because Next shows only once every kind has been worn.
		game.Do("tap OnClickTableItem 0", "tap GlassesItemClicked 3", "tap OnClickTableItem 1", "tap HatsItemClicked 2",
			"tap OnClickTableItem 2", "tap BowsItemClicked 4", "tap OnClickTableItem 3", "tap AddOnItemClicked 5", "tap NextButtonClicked");
		return game.Top<FinalScreen>();
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void WornItemsShowOnThePetAndNextComesOnceEachKindWasWorn(int pet)
	{
		using Game game = new Game();
		MakeOver makeOver = DressUp(game, pet);
		// Cat and dog have widgets of their own, so the hat widget checked follows the pet.
		UITexture hat = pet == 0 ? makeOver.catHats : makeOver.dogHats;

		game.Do("tap OnClickTableItem 1", "wait 0.5");
		// The tapped tab turns green and the rest stay pink. Only its list is active, and after
		// 0.5 s its first child sits at x 0.
		Assert.Equal(new[] { "buttonPinkState", "buttonGreenState", "buttonPinkState", "buttonPinkState" }, makeOver.TableButtons.Select(tab => tab.mainTexture.name));
		Assert.Equal(new[] { false, true, false, false }, makeOver.subScrollViews.Select(list => list.activeSelf));
		Assert.Equal(0, makeOver.subScrollViews[1].transform.GetChild(0).localPosition.x);

		game.Do("tap HatsItemClicked 2");
		Assert.Equal("Hat2", hat.mainTexture.name);
		// "bin" takes the worn hat off and leaves the widget with no texture.
		game.Do("tap HatsItemClicked bin");
		Assert.Null(hat.mainTexture);
		// Hat 7 is locked, so a video popup offers it instead of putting it on.
		game.Do("tap HatsItemClicked 7");
		Assert.Equal("Hat", game.Top<WatchVideoPopup>().imageName.text);

		game.Do("tap OnCloseButtonClicked", "tap OnClickTableItem 0", "tap GlassesItemClicked 3", "tap OnClickTableItem 2", "tap BowsItemClicked 4");
		// Three of the four kinds worn is not enough for Next.
		Assert.False(makeOver.nextButton.activeSelf);
		game.Do("tap OnClickTableItem 3", "tap AddOnItemClicked 5");
		Assert.True(makeOver.nextButton.activeSelf);
	}

	[Fact]
	public void BackReturnsToTheSpaWithItsNextButton()
	{
		using Game game = new Game();
		DressUp(game, 0);

		// Back pops to the spa, which is built again with its Next button and its shelf showing.
		game.Do("tap BackButtonClicked", "wait 0.02");

		SpaPanel spa = game.Top<SpaPanel>();
		Assert.True(spa.nextButton.activeSelf);
		Assert.True(spa.shelfItems[0].activeSelf);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void TheFinalScreenShowsThePetAsItWasDressed(int pet)
	{
		using Game game = new Game();
		FinalScreen final = Final(game, pet);

		UITexture[] worn = pet == 0 ? new[] { final.catGlasses, final.catHats, final.catBows, final.catAddOn } : new[] { final.dogGlasses, final.dogHats, final.dogBows, final.dogAddOn };
		Assert.Equal(new[] { "Glasses3", "Hat2", "Bow4", "AddOn5" }, worn.Select(widget => widget.mainTexture.name));
		// The add-on sits at x 140 on the cat and 150 on the dog.
		Assert.Equal(pet == 0 ? 140 : 150, worn[3].transform.localPosition.x);
		Assert.True(final.petPanels[pet].activeSelf);
		Assert.True(EmitShineParticles.Instance.GetComponent<ParticleEmitter>().emit);
		Renderer shine = EmitShineParticles.Instance.GetComponent<Renderer>();
		// The material read now must still be the one drawn after a frame, at render queue 3100.
		Material drawn = shine.material;
		game.Do("wait 0.1");
		Assert.Same(drawn, shine.material);
		Assert.Equal(3100, drawn.renderQueue);
		// Reaching the final screen shows an interstitial.
		Assert.Contains("Kidoz: interstitial shown", game.Output);
	}

	[Fact]
	public void TheFinalScreenSharesOpensTheMakersPageAndOffersTheLockedPet()
	{
		using Game game = new Game();
		FinalScreen final = Final(game, 1);

		Assert.Contains("NativeShare: shares a screenshot with the text: Hey, Checkout", game.Do("tap SharingClicked"));
		Assert.Contains("Application.OpenURL: market://search?q=pub:", game.Do("tap MoreFunClicked"));
		// With Mitty still locked, Juno's offer and the next-pet button stay hidden, and tapping
		// Mitty opens the video popup.
		Assert.False(final.juno.gameObject.activeSelf);
		Assert.False(final.nextCharacterButton.activeSelf);
		game.Do("tap OnMittyClicked");
		Assert.Equal("Mitty", game.Top<WatchVideoPopup>().imageName.text);

		game.Do("tap OnCloseButtonClicked", "tap characterbuttonClicked");
		Assert.Equal(GameNavigationController.GameState.SelectionScene, game.TopState);
	}

	[Fact]
	public void HomeGoesBackToTheMainMenuAndTheNextOfferIsJuno()
	{
		using Game game = new Game();
		// Once Mitty (item 2) is unlocked, the final screen offers Juno instead.
		game.Manager.characterList["2"].isLocked = false;
		FinalScreen final = Final(game, 0);
		Assert.False(final.mitty.gameObject.activeSelf);
		Assert.True(final.juno.gameObject.activeSelf);

		game.Do("tap HomeFunctionClicked");

		// Home leaves the main menu as the only state.
		Assert.Equal(new[] { GameNavigationController.GameState.MainMenu }, game.Navigation.states);
	}
}
