using UnityEngine;

/// <summary>
/// A pet or an item that may be locked. The lock is kept in PlayerPrefs under the item's key, so
/// that an unlock lasts across launches.
/// </summary>
public class BaseItem
{
	private string key;

	private bool lockedAtFirst;

	public BaseItem(string key, bool lockedAtFirst)
	{
		this.key = key;
		this.lockedAtFirst = lockedAtFirst;
	}

	public bool isLocked
	{
		get
		{
			return PlayerPrefs.GetInt(key, lockedAtFirst ? 1 : 0) == 1;
		}
		set
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
}
