using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens and closes the panels, each made from its state's prefab. A full screen takes the place
/// of the screen below, which is destroyed, and made anew when the player comes back to it so that
/// its Start runs again; the other states are popups that open over the screen.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
	/// <summary>
	/// The full screens come first, up to FinalScreen; the rest are popups.
	/// </summary>
	public enum GameState
	{
		MainMenu,
		SelectionScene,
		SpaPanel,
		GermKillingScreen,
		MakeOver,
		FinalScreen,
		WatchVideoPopUp,
		Congratulations,
		StoreCongratzPopup,
		PrivacyPolicy,
		RateUs,
		Store,
		DailyBonusPopup
	}

	/// <summary>
	/// A prefab for each state, in the order of GameState.
	/// </summary>
	public GameObject[] panelPrefabs;

	/// <summary>
	/// The open states, bottom to top, and their panels; a screen under a full screen stays here
	/// destroyed.
	/// </summary>
	public List<GameState> states = new List<GameState>();

	public List<GameObject> panels = new List<GameObject>();

	void Start()
	{
		PushPanel(GameState.MainMenu);
	}

	public void PushPanel(GameState state)
	{
		if (state <= GameState.FinalScreen)
		{
			// The popups over the screen below close, and the screen goes.
			while (states.Count > 0 && states[states.Count - 1] > GameState.FinalScreen)
			{
				RemoveTopPanel();
			}
			if (panels.Count > 0)
			{
				Destroy(panels[panels.Count - 1]);
			}
		}
		states.Add(state);
		panels.Add(Instantiate(panelPrefabs[(int)state]));
	}

	public void PopMenu()
	{
		RemoveTopPanel();
		ShowTopPanel();
	}

	public void PopMenuToState(GameState state)
	{
		while (states[states.Count - 1] != state)
		{
			RemoveTopPanel();
		}
		ShowTopPanel();
	}

	void RemoveTopPanel()
	{
		Destroy(panels[panels.Count - 1]);
		states.RemoveAt(states.Count - 1);
		panels.RemoveAt(panels.Count - 1);
	}

	void ShowTopPanel()
	{
		if (panels[panels.Count - 1] == null)
		{
			panels[panels.Count - 1] = Instantiate(panelPrefabs[(int)states[states.Count - 1]]);
		}
	}
}
