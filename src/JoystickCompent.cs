/*
 * Lays out the start menu each frame by swapping paired objects between two anchors. About-us and
 * control options swap by the radio button's state, and start and help swap by helpIsShow, which
 * AndroidKey clears on Escape. Ads are set up half a second after Start, and the first
 * interstitial is shown once it reports ready.
 */
using UnityEngine;
using System.Collections;

public class JoystickCompent : MonoBehaviour {

	public GameObject control_Go;
	
	public GameObject aboutUs_Go;
	public GameObject controlOptions_Go;
	
	public Transform transform_A;
	public Transform transform_B;
	
	public GameObject start_Go;
	public GameObject help_Go;
	
	public Transform helpTransform_A;
	public Transform helpTransform_B;
	
	[System.NonSerialized]
	public bool helpIsShow = false;
	
	private RadioButtonControl helpRdo;
	
	[System.NonSerialized]
	public bool isTouch = false;
	
	/// <summary>
	/// Limits the automatic interstitial to a single display for this object's lifetime.
	/// </summary>
	private bool isFirstLoad = false;
	
	IEnumerator Start () {
		
		helpRdo = control_Go.GetComponent<RadioButtonControl>();
		
		yield return new WaitForSeconds(0.5f);
		
		ShopManager.InitAD();
	}

	void Update () {
		
		// helpRdo is assigned before Start's first yield, so it is set before the first Update.
		if(helpRdo.isState) 
		{			
			aboutUs_Go.transform.position = transform_B.position;
			controlOptions_Go.transform.position = transform_A.position;
		}else {
			aboutUs_Go.transform.position = transform_A.position;
			controlOptions_Go.transform.position = transform_B.position;
		}
		
		if(helpIsShow)
		{
			start_Go.transform.position = helpTransform_B.position;
			help_Go.transform.position = helpTransform_A.position;
		}else
		{
			start_Go.transform.position = helpTransform_A.position;
			help_Go.transform.position = helpTransform_B.position;
		}
		
		//更新
		if(!isFirstLoad && AdMobAndroid.isInterstitalReady())
		{
			isFirstLoad = true;
			ShopManager.DisplayAD();
		}
		
	}
}
