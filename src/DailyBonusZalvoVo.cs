/*
 * Unlocks reward items one at a time as timed slots pass. Start fills a list of ten items from
 * GameManager's catalogues and records a first-launch time. IsBonusReady then finds the first
 * locked item and, once its hoursSlots hours have passed since the stored time, shows a
 * congratulations panel, schedules a notification for the next item and advances a stored index.
 * Four seconds later UnlockDailyBonusItems clears isLocked below that index. The time and the
 * index live in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyBonusZalvoVo : MonoBehaviour {

	private const string GAME_LAST_OPENED = "GameLastOpened";

	private const string Daily_Bonus_Index = "DailyBonusIndex";

	private static DailyBonusZalvoVo instance;

	/// <summary>
	/// hoursSlots, itemsName and itemsTextures are read by the same index, so each needs at least
	/// DBitemsCount entries.
	/// </summary>
	public int[] hoursSlots;

	public string[] itemsName;

	public Texture2D[] itemsTextures;

	/// <summary>
	/// Must not exceed the ten items added in Start, or the loops index past the list.
	/// </summary>
	public int DBitemsCount;

	List<BaseItem> dailyBonusItems;

	public static DailyBonusZalvoVo Instance
	{
		get 
		{ 
			if (instance == null) 
			{ 
				instance = (DailyBonusZalvoVo)FindObjectOfType(typeof(DailyBonusZalvoVo)); 
			} 
			
			return instance; 
		}
		set
		{
			instance = value;
		}
	}

	void Start () {
		
		dailyBonusItems = new List<BaseItem>();
		
		AddDailyBonusItem(Singleton<GameManager>.Instance.characterList["2"]);
		AddDailyBonusItem(Singleton<GameManager>.Instance.characterList["3"]);

		AddDailyBonusItem(Singleton<GameManager>.Instance.glassesList["7"]);
		AddDailyBonusItem(Singleton<GameManager>.Instance.glassesList["8"]);
		
		AddDailyBonusItem(Singleton<GameManager>.Instance.hatsList["7"]);
		AddDailyBonusItem(Singleton<GameManager>.Instance.hatsList["8"]);
		
		AddDailyBonusItem(Singleton<GameManager>.Instance.bowsList["7"]);
		AddDailyBonusItem(Singleton<GameManager>.Instance.bowsList["8"]);
		
		AddDailyBonusItem(Singleton<GameManager>.Instance.toysList["7"]);
		AddDailyBonusItem(Singleton<GameManager>.Instance.toysList["8"]);

		InitializeDailyGameBonus();

		IsBonusReady();

		Invoke ("UnlockDailyBonusItems", 4);
	}


	private void InitializeDailyGameBonus(){
		System.DateTime dt = System.DateTime.Now;
		
		// Both sides are compared as formatted strings, so they match when the default is used or
		// when the saved time prints the same as now.
		if(System.Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED, dt.ToString())).ToString().CompareTo(dt.ToString()) == 0)
		{
			//No priore opened, so add time when app was opened
			SaveCurrentTime();
		}

	}

	private void SaveCurrentTime(){

		PlayerPrefs.SetString(GAME_LAST_OPENED, System.DateTime.Now.ToString());
		
		// Restarts progress at the first item.
		PlayerPrefs.SetInt(Daily_Bonus_Index, 0);
		
		PlayerPrefs.Save();
		
		ScheduleDailyBonusNotification("Congratulations", "You have just unlocked " + itemsName[0] + ". Play Pet Salon daily to unlock more items", hoursSlots[0]);
	}

	public void IsBonusReady() {

		//get current time
		System.DateTime dt = System.DateTime.Now;
		
		//// Time which was saved as lastApplicationOpened or first time as current time when app was opened
		System.DateTime lastPlayed = System.Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED, dt.ToString()));
		
		//Compare how many hours pass from time when app was opened 
		System.TimeSpan ts = dt.Subtract(lastPlayed);

		int currentIndex = PlayerPrefs.GetInt(Daily_Bonus_Index);
		
		int h = 0;
		
		// Example: items 0 and 1 unlocked and item 2 locked gives h = 2; if none of the first
		// DBitemsCount items is locked, h ends at DBitemsCount and no bonus is offered.
		for(h = 0; h < DBitemsCount; h++){
			
			if(dailyBonusItems[h].isLocked == true){
				//the item is locked, return it's index as current
				break;
			}
		}
		currentIndex = h;

		print(currentIndex);

		PlayerPrefs.SetInt(Daily_Bonus_Index, currentIndex);
		
		PlayerPrefs.Save();
		
		// With hoursSlots[2] = 24 and 30 hours since the stored time, item 2 is announced, the
		// clock restarts from now and the index becomes 3.
		if((currentIndex < DBitemsCount) && (ts.TotalHours >= hoursSlots[currentIndex])){
			
			//Call Congrats Popup
			PlayerPrefs.SetString(GAME_LAST_OPENED, dt.ToString());
			
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[currentIndex];
			
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemsName[currentIndex];
			
			Invoke("PushCongratsPopup", 2);
			
			// Announces the next item when its hours are up; after the last item there is none.
			if(currentIndex + 1 < DBitemsCount){
				ScheduleDailyBonusNotification("Congratulations", "You have just unlocked " + itemsName[currentIndex + 1] + " Play Pet Salon daily to unlock more Items", hoursSlots[currentIndex + 1]);
			}
			
			
			// Moves the stored index past the item just announced, so UnlockDailyBonusItems clears
			// its lock too.
			currentIndex += 1;
			
			PlayerPrefs.SetInt(Daily_Bonus_Index, currentIndex);
		}
		
	}

	void PushCongratsPopup(){
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Congratulations);
	}


	void UnlockDailyBonusItems(){
		int currentIndex = PlayerPrefs.GetInt(Daily_Bonus_Index);

		// IsBonusReady leaves the index at most DBitemsCount, so the loop clears items 0 through
		// index minus one.
		if(currentIndex <= DBitemsCount){
			for(int i = 0; i < currentIndex; i++){
				dailyBonusItems[i].isLocked = false;
			}
		}
	}

	void AddDailyBonusItem(BaseItem item){
		dailyBonusItems.Add(item);
	}

	void AddDailyBonusItems (BaseItem[] items){

	}

	void ScheduleDailyBonusNotification (string title, string notificationMessage, int nextScheduleHours){
		
		// Converts hours to a delay in seconds, e.g. 24 hours gives 86400; every call passes the
		// same notification id.
		System.TimeSpan ts = new System.TimeSpan(nextScheduleHours, 0, 0);
		
		UnityLocalNotification.SendNotification(2231, (long)ts.TotalSeconds, title, notificationMessage, new Color32(0xff, 0xff, 0xff, 255), true, true, true, string.Empty, UnityLocalNotification.NotificationExecuteMode.Inexact);
	}

}
