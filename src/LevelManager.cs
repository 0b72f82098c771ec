using System;

/// <summary>
/// GameManager's save data for the levels: one entry a level, true once it is unlocked.
/// </summary>
[Serializable]
public class LevelManager
{
	public bool[] Level = new bool[15];
}
