using System;

/// <summary>
/// GameManager's save data for the sound setting: true while the sound is on.
/// </summary>
[Serializable]
public class SoundSystem
{
	public bool Sound;
}
