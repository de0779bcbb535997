using UnityEngine;

//存档
public class GameSave {

	/// <summary>
	/// On until SoundControl reads the stored switch, where the default 0 also means on.
	/// </summary>
	public static bool soundSwitch = true;
}
