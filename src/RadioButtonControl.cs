/*
 * Stores the last OnActivate value in isState, inverted when inverse is set.
 */
using UnityEngine;

//单选按钮事件
public class RadioButtonControl : MonoBehaviour {
	
	public bool isState = false;
	
	private bool inverse = false;
			
	void OnActivate(bool  isActive){
		isState = inverse ? !isActive : isActive;
	}
}
