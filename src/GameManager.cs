using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the screens share: the pets and items with their locks, the chosen pet and what it wears,
/// the germs killed, and which screen is showing.
/// </summary>
public class GameManager : Singleton<GameManager>
{
	/// <summary>
	/// Keys enumerate in the order they are added, which the scene's slot arrays follow.
	/// </summary>
	public Dictionary<string, BaseItem> characterList, glassesList, hatsList, bowsList, toysList;

	/// <summary>
	/// 0 and 2 are the cats, 1 and 3 the dogs.
	/// </summary>
	public int CharacterNumber;

	public int becteriakillednumber;

	public bool becteriaKilling;

	public bool mainMenuCheck, SelectionSceneCheck, spaPenelCheck, MakeOverCheck;

	public bool NextButtonOnSpa;

	public bool onUnlockCharacterClicked;

	public string glassesName, hatName, bowName, addOnName;

	public Vector3 addOnPosition;

	public bool catBowCheck, dogHatCheck;

	string moreAppsURL = "market://search?q=pub:studio.example";

	void Awake()
	{
		// The last two of each list start locked: the store and the daily bonus offer those ten.
		characterList = NewList("Character", 0, 3);
		glassesList = NewList("Glasses", 1, 8);
		hatsList = NewList("Hat", 1, 8);
		bowsList = NewList("Bow", 1, 8);
		toysList = NewList("Toy", 1, 8);
	}

	Dictionary<string, BaseItem> NewList(string listName, int first, int last)
	{
		Dictionary<string, BaseItem> list = new Dictionary<string, BaseItem>();
		for (int i = first; i <= last; i++)
		{
			list.Add(i.ToString(), new BaseItem(listName + i + "Locked", i >= last - 1));
		}
		return list;
	}

	public void ShowMoreApps()
	{
		Application.OpenURL(moreAppsURL);
	}
}
