/*
 * Keeps the sound checkbox, GameSave.soundSwitch and the SoundSwitch preference in step, storing 0
 * for on and 1 for off.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour
{
		int soundIndex;
		void Awake ()
		{
				//获得soundSwitch值
				soundIndex = PlayerPrefs.GetInt ("SoundSwitch");

				if (soundIndex == 0) {
						GameSave.soundSwitch = true;
				} else {
						GameSave.soundSwitch = false;
				}

				UICheckbox uiCheckbox = GetComponent<UICheckbox> ();
				// This is set in Awake, so the checkbox starts out matching the saved setting.
				uiCheckbox.startsChecked = GameSave.soundSwitch;
		}

		//点击button事件     
		void OnActivate (bool isActive)
		{
				// The flag changes right away; the stored value is written next, so it is kept for
				// later runs.
				GameSave.soundSwitch = isActive;

				if (isActive) {
						soundIndex = 0;
				} else {
						soundIndex = 1;
				}
				//存储soundSwitch键对应的状态
				PlayerPrefs.SetInt ("SoundSwitch", soundIndex);
		
		}
}
