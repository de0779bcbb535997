/*
 * At start, applies the saved SoundSwitch: 0, also the default when unset, means full volume, and
 * any other value mutes.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
	void Start ()
	{
		int soundIndex = PlayerPrefs.GetInt ("SoundSwitch");
		if (soundIndex == 0) {
						AudioListener.volume = 1;
				} else {
						AudioListener.volume = 0;
				}
	}
}
