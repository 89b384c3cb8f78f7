/*
 * Creates the root objects that the game's singletons live on, then one prefab per GameState, and
 * hands the prefabs to GameNavigationController, whose Start pushes MainMenu from that array;
 * Program calls Build before its first Engine.Frame, so the array is filled in time. Each panel
 * builder nests objects with Child, Widget, Picture, Label and Button, and points its script's
 * fields at them, directly or by name through Set. Every Button carries a TapTarget naming a
 * receiver script, a handler and an optional argument, which is what Commands.Tap finds and
 * invokes. Animations are added as disabled tweeners with their from and to values, for the
 * scripts to start.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the scene that Unity would load: the root objects, and for each GameState the prefab of
/// its panel, with the widgets, children and components that its script reaches. Textures set in
/// the inspector are blank placeholders named after their field or their object.
/// </summary>
public static class Scene
{
	/// <summary>
	/// The ten items that the store and the daily bonus offer, in the order of their scripts.
	/// </summary>
	static readonly string[] offeredItems = { "Mitty", "Juno", "Glasses 7", "Glasses 8", "Hat 7", "Hat 8", "Bow 7", "Bow 8", "Toy 7", "Toy 8" };

	/// <summary>
	/// Both pets' eyelid field names; PetPanels sets each one by name, and Set skips any that a
	/// panel's script does not declare.
	/// </summary>
	static readonly string[] lidTextures = { "catCloseLidTexture", "catOpenLidTexture", "cat2CloseLidTexture", "cat2OpenLidTexture", "DogCloseLidTexture", "DogOpenLidTexture", "Dog2CloseLidTexture", "Dog2OpenLidTexture" };

	public static void Build()
	{
		GameNavigationController navigation = new GameObject("GameNavigationController").AddComponent<GameNavigationController>();
		new GameObject("GameManager").AddComponent<GameManager>();
		GameObject sound = new GameObject("SoundManager");
		sound.AddComponent<AudioSource>();
		SoundManager soundManager = sound.AddComponent<SoundManager>();
		soundManager.buttonSound = Clip("button");
		soundManager.button1Sound = Clip("tab");
		soundManager.becteriaSound = Clip("germ squash");
		soundManager.becteria1Sound = Clip("germ pop");
		soundManager.characterSound = Clip("meow");
		soundManager.dogSound = Clip("woof");
		soundManager.tableItemSound = Clip("tool");
		new GameObject("InAppPurchases").AddComponent<InAppPurchases>();
		new GameObject("AdvertisementManager").AddComponent<AdvertisementManager>();

		DailyBonusZalvoVo dailyBonus = new GameObject("DailyBonus").AddComponent<DailyBonusZalvoVo>();
		dailyBonus.DBitemsCount = offeredItems.Length;
		// One 24-hour slot per offered item, matched by index to itemsName and itemsTextures, so
		// ten entries of 24.
		dailyBonus.hoursSlots = offeredItems.Select(item => 24).ToArray();
		dailyBonus.itemsName = offeredItems;
		dailyBonus.itemsTextures = offeredItems.Select(Art).ToArray();

		GameObject shine = new GameObject("Shine");
		shine.AddComponent<ParticleEmitter>();
		// Commands.Show reads the emitter of EmitShineParticles.Instance to report the sparkle.
		shine.AddComponent<AudioSource>().clip = Clip("sparkle");
		shine.AddComponent<Renderer>().sharedMaterial = new Material();
		shine.AddComponent<SetRenderQueue>().renderQueue = 3100;
		shine.AddComponent<EmitShineParticles>();

		// PushPanel indexes this array by (int)GameState, so the thirteen entries must stay in the
		// enum's order.
		navigation.panelPrefabs = new[] { MainMenu(), Selection(), Spa(), Germs(), MakeOver(), Final(), WatchVideo(), Congratulations(), StoreCongratulations(), PrivacyPolicy(), RateUs(), Store(), DailyBonusPopup() };
	}

	static GameObject MainMenu()
	{
		MainMenuPanel menu = Panel<MainMenuPanel>("MainMenu");
		Button(menu, "Play", menu, "OnClickPlay");
		Button(menu, "Store", menu, "OnStoreButtonClicked");
		Button(menu, "DailyBonus", menu, "OnDailyBonusClicked");
		Button(menu, "RateUs", menu, "OnClickFeedBack");
		Button(menu, "MoreGames", menu, "OnClickMoreGames");
		Button(menu, "PrivacyPolicy", menu, "OnClickPrivacyPolicy");
		// Both music buttons call the same handler; musicOff starts hidden so only one of the pair
		// shows.
		menu.musicOn = Button(menu, "MusicOn", menu, "SoundOnBtnCallBack");
		menu.musicOff = Button(menu, "MusicOff", menu, "SoundOnBtnCallBack");
		menu.musicOff.SetActive(false);
		UITexture[] cat = Pet(menu, "Cat", true);
		// cat[0] is the body, so its parent is the "Cat" object, and the movement script goes on
		// the whole pet.
		CatMovement movement = cat[0].transform.parent.gameObject.AddComponent<CatMovement>();
		// Ears takes the last two parts, which for a cat skips the lips at index 4.
		movement.catEars = Ears(cat);
		movement.catBlink = cat[3];
		movement.catCloseLidTexture = Art("catCloseLidTexture");
		movement.catOpenLidTexture = Art("catOpenLidTexture");
		movement.CatTail = cat[2].gameObject;
		movement.catHead = cat[1].gameObject;
		return menu.gameObject;
	}

	static GameObject Selection()
	{
		SelectionScreenPanel selection = Panel<SelectionScreenPanel>("SelectionScene");
		selection.charactersNames = new[] { "Kiky", "Arnold", "Mitty", "Juno" };
		selection.charactersTextures = selection.charactersNames.Select(Art).ToArray();
		UITexture[][] pets = new UITexture[4][];
		selection.charactersList = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			// The argument is the slot index as text, "0" to "3", which Commands.Tap passes on to
			// the handler.
			GameObject slot = Button(selection, selection.charactersNames[i], selection, "OnCharacterSelection", i.ToString());
			Picture(slot, "Lock");
			// i % 2 == 0 makes slots 0 and 2 (Kiky, Mitty) cats and 1 and 3 (Arnold, Juno) dogs,
			// matching GameManager.CharacterNumber.
			pets[i] = Pet(slot, "Pet", i % 2 == 0);
			selection.charactersList[i] = slot.transform;
		}
		selection.earsOfKiky = Ears(pets[0]);
		selection.earsOfArnold = Ears(pets[1]);
		selection.earsOfMittens = Ears(pets[2]);
		selection.earsOfJuno = Ears(pets[3]);
		// The cat arrays hold Kiky then Mitty, the dog arrays Arnold then Juno; the lid texture,
		// head and tail arrays below keep that same order.
		selection.KikkyBlink = new[] { pets[0][3], pets[2][3] };
		selection.DogBlink = new[] { pets[1][3], pets[3][3] };
		selection.kikkyCloseLidTexture = new[] { Art("kikkyCloseLidTexture"), Art("mittyCloseLidTexture") };
		selection.kikkyOpenLidTexture = new[] { Art("kikkyOpenLidTexture"), Art("mittyOpenLidTexture") };
		selection.DogCloseLidTexture = new[] { Art("arnoldCloseLidTexture"), Art("junoCloseLidTexture") };
		selection.DogOpenLidTexture = new[] { Art("arnoldOpenLidTexture"), Art("junoOpenLidTexture") };
		selection.kikkyHead = new[] { pets[0][1].gameObject, pets[2][1].gameObject };
		selection.kikkyTail = new[] { pets[0][2].gameObject, pets[2][2].gameObject };
		selection.DogHead = new[] { pets[1][1].gameObject, pets[3][1].gameObject };
		selection.DogTail = new[] { pets[1][2].gameObject, pets[3][2].gameObject };
		return selection.gameObject;
	}

	/// <summary>
	/// The tools in the order of SpaPanel.shelfItems, each with the tool that comes after it; the
	/// magnifier has none and opens the germ screen.
	/// </summary>
	static GameObject Spa()
	{
		SpaPanel spa = Panel<SpaPanel>("SpaPanel");
		PetPanels(spa);
		// PetPanels must run first, since it fills spa.petPanels by name; index 0 is the cat and 1
		// the dog.
		spa.CatBodyItems = Picture(spa.petPanels[0], "Foam").gameObject;
		spa.DogBodyItems = Picture(spa.petPanels[1], "Foam").gameObject;
		spa.progressBar = Child(spa, "ProgressBar");
		spa.progressBar.SetActive(false);
		Child(spa.progressBar, "Bar").AddComponent<UIProgressBar>();
		GameObject shelf = Child(spa, "Shelf");
		string[] tools = { "Shower", "Shampu", "Towel", "Brush", "Megnify", "Shower1" };
		// Followed from Shower: Shower, Shampu, Shower1, Towel, Brush, Megnify, then nothing.
		string[] nextTools = { "Shampu", "Shower1", "Brush", "Megnify", null, "Towel" };
		spa.shelfItems = new GameObject[tools.Length];
		for (int i = 0; i < tools.Length; i++)
		{
			spa.shelfItems[i] = Picture(shelf, tools[i]).gameObject;
			spa.shelfItems[i].SetActive(false);
			ShelfItem tool = spa.shelfItems[i].AddComponent<ShelfItem>();
			tool.nextItem = nextTools[i];
			// Only the magnifier goes without the progress bar, since it has no next tool.
			tool.progressBar = nextTools[i] == null ? null : spa.progressBar;
		}
		spa.nextButton = Button(spa, "Next", spa, "NextButtonClicked");
		spa.nextButton.SetActive(false);
		// The button stands at x 400 and slides to x 300 over half a second once its tween is
		// enabled.
		Slide(spa.nextButton, new Vector3(400, -300, 0), new Vector3(300, -300, 0), 0.5f);
		spa.previousButton = Button(spa, "Previous", spa, "PreviousButtonClicked");
		return spa.gameObject;
	}

	/// <summary>
	/// Twelve germs, more than the nine a round needs: each hides below the fur until it pops up.
	/// </summary>
	static GameObject Germs()
	{
		GermKillingScreen screen = Panel<GermKillingScreen>("GermKillingScreen");
		// Furs use Widget rather than Picture, so they have no texture and Show prints "[no
		// picture]" for them.
		screen.Furs = Enumerable.Range(1, 6).Select(i => Widget(screen, "Fur" + i)).ToArray();
		for (int i = 0; i < 12; i++)
		{
			GameObject germ = Button(screen, "Germ" + (i + 1), screen, "BecteriaClick");
			// Four columns and three rows: for i = 5, column 1 gives x 100 and row 1 gives y 100,
			// so the germ starts 60 lower at y 40 and rises to y 100.
			Slide(germ, new Vector3(i % 4 * 100, i / 4 * 100 - 60, 0), new Vector3(i % 4 * 100, i / 4 * 100, 0), 0.3f);
			Turn(germ, 0, 360, 0.3f);
			// With its collider off, Commands.Tap answers "can't be tapped now" and Show marks the
			// germ "(out of reach)" until the collider is enabled.
			germ.AddComponent<BoxCollider>().enabled = false;
			screen.germs.Add(germ);
		}
		screen.progressBar = Child(screen, "ProgressBar");
		// Here the bar sits on the ProgressBar object itself, unlike the spa, where it sits on a
		// child named Bar.
		screen.progressBar.AddComponent<UIProgressBar>();
		return screen.gameObject;
	}

	/// <summary>
	/// Four tabs, in the order glasses, hats, bows and toys, each opening its list: a bin, then a
	/// slot for each item of that GameManager list with its lock as child 0.
	/// </summary>
	static GameObject MakeOver()
	{
		MakeOver makeOver = Panel<MakeOver>("MakeOver");
		PetPanels(makeOver);
		// Accessories reads petPanels back by reflection, so PetPanels has to come before it.
		Accessories(makeOver);
		// These positions are set after Accessories, which is what creates catAddOn and dogAddOn.
		makeOver.catAddOn.transform.localPosition = new Vector3(140, -230, 0);
		makeOver.dogAddOn.transform.localPosition = new Vector3(150, -210, 0);
		makeOver.buttonGreenState = Art("buttonGreenState");
		makeOver.buttonPinkState = Art("buttonPinkState");
		makeOver.subscrollViewbg = Picture(makeOver, "ListBackground").gameObject;
		makeOver.subscrollViewbg.SetActive(false);
		string[] kinds = { "Glasses", "Hat", "Bow", "AddOn" };
		string[] handlers = { "GlassesItemClicked", "HatsItemClicked", "BowsItemClicked", "AddOnItemClicked" };
		makeOver.TableButtons = new UITexture[kinds.Length];
		makeOver.subScrollViews = new GameObject[kinds.Length];
		Transform[][] slots = new Transform[kinds.Length][];
		for (int k = 0; k < kinds.Length; k++)
		{
			// Each tab passes its index, "0" to "3", in the order of kinds.
			makeOver.TableButtons[k] = Button(makeOver, kinds[k] + "Tab", makeOver, "OnClickTableItem", k.ToString()).GetComponent<UITexture>();
			makeOver.subScrollViews[k] = Child(makeOver, kinds[k] + "List");
			makeOver.subScrollViews[k].SetActive(false);
			GameObject list = Child(makeOver.subScrollViews[k], "Items");
			// The list starts off screen at x -600 and slides in to 0.
			Slide(list, new Vector3(-600, 0, 0), Vector3.zero, 0.5f);
			// The bin comes first, so slot i + 1 is child i + 1 of the list; it passes the
			// argument "bin".
			Button(list, "Bin", makeOver, handlers[k], "bin");
			slots[k] = new Transform[8];
			for (int i = 0; i < 8; i++)
			{
				// Slots pass "1" to "8", the same keys that GameManager's item lists use.
				GameObject slot = Button(list, kinds[k] + (i + 1), makeOver, handlers[k], (i + 1).ToString());
				Picture(slot, "Lock");
				slots[k][i] = slot.transform;
			}
		}
		makeOver.glasses = slots[0];
		makeOver.hats = slots[1];
		makeOver.bows = slots[2];
		makeOver.toys = slots[3];
		makeOver.nextButton = Button(makeOver, "Next", makeOver, "NextButtonClicked");
		makeOver.nextButton.SetActive(false);
		makeOver.backButton = Button(makeOver, "Back", makeOver, "BackButtonClicked");
		return makeOver.gameObject;
	}

	static GameObject Final()
	{
		FinalScreen final = Panel<FinalScreen>("FinalScreen");
		PetPanels(final);
		Accessories(final);
		// The Mitty and Juno buttons show the textures that charTextures also holds, in the same
		// order.
		final.mitty = Button(final, "Mitty", final, "OnMittyClicked").GetComponent<UITexture>();
		final.juno = Button(final, "Juno", final, "OnJunoClicked").GetComponent<UITexture>();
		final.charTextures = new[] { Art("Mitty"), Art("Juno") };
		final.nextCharacterButton = Button(final, "NextCharacter", final, "NavigateToSelection");
		Button(final, "Pets", final, "characterbuttonClicked");
		Button(final, "Home", final, "HomeFunctionClicked");
		Button(final, "Share", final, "SharingClicked");
		Button(final, "MoreFun", final, "MoreFunClicked");
		return final.gameObject;
	}

	static GameObject WatchVideo()
	{
		WatchVideoPopup popup = Panel<WatchVideoPopup>("WatchVideoPopUp");
		Label(popup, "Title", "Watch a video to unlock");
		popup.imageHolder = Widget(popup, "Image");
		popup.imageName = Label(popup, "Name", "");
		Button(popup, "Watch", popup, "OnWatchButtonClicked");
		Button(popup, "Close", popup, "OnCloseButtonClicked");
		return popup.gameObject;
	}

	static GameObject Congratulations()
	{
		CongratzPopup popup = Panel<CongratzPopup>("Congratulations");
		// The popup can fade from full to zero alpha over one second; Show prints its alpha once
		// it drops below 1.
		Fade(popup.gameObject);
		Label(popup, "Title", "Congratulations! You have unlocked");
		popup.imageHolder = Widget(popup, "Image");
		popup.imageName = Label(popup, "Name", "");
		return popup.gameObject;
	}

	static GameObject StoreCongratulations()
	{
		StoreCongratzPopup popup = Panel<StoreCongratzPopup>("StoreCongratzPopup");
		Fade(popup.gameObject);
		Label(popup, "Title", "Congratulations! Everything is unlocked");
		return popup.gameObject;
	}

	static GameObject PrivacyPolicy()
	{
		PrivacyPolicyPanel panel = Panel<PrivacyPolicyPanel>("PrivacyPolicy");
		Label(panel, "Text", "We collect no personal information from children.");
		Button(panel, "OK", panel, "OnOkButtonClicked");
		return panel.gameObject;
	}

	/// <summary>
	/// Five stars named "1" to "5", the children of starsRoot in order.
	/// </summary>
	static GameObject RateUs()
	{
		RateScript rate = Panel<RateScript>("RateUs");
		rate.emptyStar = Art("emptyStar");
		rate.fullStar = Art("fullStar");
		rate.starsRoot = Child(rate, "Stars");
		for (int i = 1; i <= 5; i++)
		{
			// Stars have no argument, so a handler taking a GameObject receives the tapped star,
			// whose name "1" to "5" is its rating.
			Button(rate.starsRoot, i.ToString(), rate, "btnStarClicked").GetComponent<UITexture>().mainTexture = rate.emptyStar;
		}
		Button(rate, "Rate", rate, "btnRate");
		Button(rate, "NotNow", rate, "btnNotNow");
		return rate.gameObject;
	}

	static GameObject Store()
	{
		StorePanel store = Panel<StorePanel>("Store");
		store.itemNames = offeredItems;
		store.itemsTextures = offeredItems.Select(Art).ToArray();
		store.watchButtonGreyed = Art("watchButtonGreyed");
		store.buyButtonGreyed = Art("buyButtonGreyed");
		store.watchVideoButtons = new UITexture[offeredItems.Length];
		for (int i = 0; i < offeredItems.Length; i++)
		{
			GameObject item = Picture(store, offeredItems[i]).gameObject;
			// Each Watch button passes its item's index, "0" to "9", into offeredItems.
			GameObject watch = Button(item, "Watch", store, "OnItemClicked", i.ToString());
			// The UIButton lets Commands.Tap report the button as disabled once isEnabled turns
			// false.
			watch.AddComponent<UIButton>();
			store.watchVideoButtons[i] = watch.GetComponent<UITexture>();
		}
		// buyButton keeps the UIButton itself, not the object.
		store.buyButton = Button(store, "UnlockEverything", store, "OnUnlockEverythingClicked").AddComponent<UIButton>();
		Button(store, "Restore", store, "OnRestoreButtonClicked");
		Button(store, "Close", store, "OnCloseButtonClicked");
		return store.gameObject;
	}

	static GameObject DailyBonusPopup()
	{
		DailyBonusPopup popup = Panel<DailyBonusPopup>("DailyBonusPopup");
		Label(popup, "Text", "Play every day to unlock a new pet or item");
		Button(popup, "Close", popup, "OnCloseButtonClicked");
		return popup.gameObject;
	}

	/// <summary>
	/// A pet's parts: body, head, tail, blink, the cat's lips, and two ears. The head turns one way
	/// and back with two TweenRotations; tails and ears turn, the dog's tail and the cat's ears
	/// also grow.
	/// </summary>
	static UITexture[] Pet(Object parent, string name, bool cat)
	{
		GameObject pet = Child(parent, name);
		// Index 0 is the body, 1 the head, 2 the tail and 3 the blink; a cat has seven parts with
		// ears at 5 and 6, a dog six with ears at 4 and 5.
		string[] partNames = cat ? new[] { "body", "head", "tail", "blink", "lips", "ear1", "ear2" } : new[] { "body", "head", "tail", "blink", "ear1", "ear2" };
		UITexture[] parts = partNames.Select(part => Picture(pet, part)).ToArray();
		Turn(parts[1].gameObject, 0, 8, 1);
		Turn(parts[1].gameObject, 8, -8, 2);
		Turn(parts[2].gameObject, 0, 30, 1);
		if (!cat)
		{
			Grow(parts[2].gameObject, 1.5f);
		}
		foreach (GameObject ear in Ears(parts))
		{
			// A cat's ears swing to 12 degrees, a dog's to -20, each over 2.4 seconds.
			Turn(ear, 0, cat ? 12 : -20, 2.4f);
			if (cat)
			{
				Grow(ear, 2.4f);
			}
		}
		return parts;
	}

	static GameObject[] Ears(UITexture[] pet)
	{
		// This relies on the ears being the last two parts, whatever the pet's part count.
		return new[] { pet[pet.Length - 2].gameObject, pet[pet.Length - 1].gameObject };
	}

	/// <summary>
	/// The cat and the dog of a screen that shows the chosen pet, set on the fields of that
	/// screen's script that it has.
	/// </summary>
	static void PetPanels(BasePanel panel)
	{
		UITexture[] cat = Pet(panel, "Cat", true);
		UITexture[] dog = Pet(panel, "Dog", false);
		// The parents of the two bodies are the "Cat" and "Dog" objects, in that order, which
		// Accessories and the spa's foam rely on.
		Set(panel, "petPanels", new[] { cat[0].transform.parent.gameObject, dog[0].transform.parent.gameObject });
		Set(panel, "catFeatures", cat);
		Set(panel, "dogFeatures", dog);
		Set(panel, "catBlink", cat[3]);
		Set(panel, "DogBlink", dog[3]);
		Set(panel, "catEars", Ears(cat));
		Set(panel, "Dogsears", Ears(dog));
		Set(panel, "CatTail", cat[2].gameObject);
		Set(panel, "DogTail", dog[2].gameObject);
		Set(panel, "catHead", cat[1].gameObject);
		Set(panel, "DogHead", dog[1].gameObject);
		foreach (string texture in lidTextures)
		{
			Set(panel, texture, Art(texture));
		}
	}

	/// <summary>
	/// What the pets can wear, bare at first; the cat's second bow and the dog's second hat are
	/// hidden.
	/// </summary>
	static void Accessories(BasePanel panel)
	{
		// The cast and GetValue need a public petPanels field already set; a script without one
		// makes this throw, unlike Set.
		GameObject[] pets = (GameObject[])panel.GetType().GetField("petPanels").GetValue(panel);
		string[][] widgets = { new[] { "catGlasses", "catHats", "catBows", "catBow1", "catAddOn" }, new[] { "dogGlasses", "dogHats", "dogHat1", "dogBows", "dogAddOn" } };
		// widgets is indexed by pet, so index 0 must be the cat and 1 the dog.
		for (int pet = 0; pet < pets.Length; pet++)
		{
			foreach (string widget in widgets[pet])
			{
				UITexture texture = Widget(pets[pet], widget);
				// Everything except catBow1 and dogHat1 starts active.
				texture.gameObject.SetActive(widget != "catBow1" && widget != "dogHat1");
				Set(panel, widget, texture);
			}
		}
	}

	static T Panel<T>(string name) where T : BasePanel, new()
	{
		return Engine.Prefab(new GameObject(name)).AddComponent<T>();
	}

	static GameObject Child(Object parent, string name)
	{
		GameObject child = new GameObject(name);
		// The parent must be a GameObject or a Component; any other Object fails the cast with an
		// InvalidCastException.
		child.transform.parent = parent is GameObject gameObject ? gameObject.transform : ((Component)parent).transform;
		return child;
	}

	static UITexture Widget(Object parent, string name)
	{
		return Child(parent, name).AddComponent<UITexture>();
	}

	static UITexture Picture(Object parent, string name)
	{
		UITexture picture = Widget(parent, name);
		// The placeholder texture takes the object's name, which is what Show prints in brackets.
		picture.mainTexture = Art(name);
		return picture;
	}

	static UILabel Label(Object parent, string name, string text)
	{
		UILabel label = Child(parent, name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static GameObject Button(Object parent, string name, MonoBehaviour receiver, string handler, string argument = null)
	{
		// With a null argument, Commands.Tap matches the button when tapped with no argument or
		// with the button's own name.
		GameObject button = Picture(parent, name).gameObject;
		TapTarget target = button.AddComponent<TapTarget>();
		target.receiver = receiver;
		target.handler = handler;
		target.argument = argument;
		return button;
	}

	static T Tween<T>(GameObject target, float duration) where T : UITweener, new()
	{
		T tween = target.AddComponent<T>();
		tween.duration = duration;
		// Added disabled, so nothing moves until a script enables the tween.
		tween.enabled = false;
		return tween;
	}

	static void Turn(GameObject target, float fromAngle, float toAngle, float duration)
	{
		TweenRotation tween = Tween<TweenRotation>(target, duration);
		tween.from = new Vector3(0, 0, fromAngle);
		tween.to = new Vector3(0, 0, toAngle);
	}

	static void Grow(GameObject target, float duration)
	{
		TweenScale tween = Tween<TweenScale>(target, duration);
		tween.from = Vector3.one;
		tween.to = new Vector3(1.2f, 1.2f, 1);
	}

	/// <summary>
	/// Stands the object at 'from', ready to slide to 'to'.
	/// </summary>
	static void Slide(GameObject target, Vector3 from, Vector3 to, float duration)
	{
		TweenPosition tween = Tween<TweenPosition>(target, duration);
		tween.from = from;
		tween.to = to;
		// Placing the object now means it shows at the start point before the tween ever plays.
		target.transform.localPosition = from;
	}

	static void Fade(GameObject target)
	{
		// Only the end value is set; the tween fades to zero over one second.
		Tween<TweenAlpha>(target, 1).to = 0;
	}

	static Texture2D Art(string name)
	{
		// A blank 1 by 1 texture, told apart only by its name.
		Texture2D texture = new Texture2D(1, 1);
		texture.name = name;
		return texture;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	/// <summary>
	/// Sets a field of a script by its name, as the inspector does, where the script has it.
	/// </summary>
	static void Set(object script, string field, object value)
	{
		// GetField with no flags finds only public fields, so a private field or a misspelled name
		// is skipped without any error, leaving the field unset.
		System.Reflection.FieldInfo info = script.GetType().GetField(field);
		if (info != null)
		{
			info.SetValue(script, value);
		}
	}
}
