using UnityEngine;

/// <summary>
/// Plays each of the game's sounds, its own clip through the AudioSource beside it.
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
	public AudioClip buttonSound, button1Sound, becteriaSound, becteria1Sound, characterSound, dogSound, tableItemSound;

	public void PlayButtonSound()
	{
		Play(buttonSound);
	}

	public void PlayButton1Sound()
	{
		Play(button1Sound);
	}

	public void PlayBecteriasound()
	{
		Play(becteriaSound);
	}

	public void PlayBecteriasound1()
	{
		Play(becteria1Sound);
	}

	public void PlaycharacterSound()
	{
		Play(characterSound);
	}

	public void PlaydogSound()
	{
		Play(dogSound);
	}

	public void playTableItemSound()
	{
		Play(tableItemSound);
	}

	void Play(AudioClip clip)
	{
		GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
