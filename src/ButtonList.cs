/*
 * Shows one named GUITexture button with its selected image and every other button with its normal
 * image, keeping each GUIItemButton's stored normal texture in step with what is displayed.
 */
using UnityEngine;
using System.Collections.Generic;
public class ButtonList : MonoBehaviour {

	/// <summary>
	/// Button i uses entry i of normalTexture and selectedTexture, so both arrays need at least as
	/// many entries as this list.
	/// </summary>
	public List<GUITexture> _button=new List<GUITexture>();
	public Texture2D[] normalTexture;
	public Texture2D[] selectedTexture;
	
	void Start () {
		
	}
	
	
	void Update () {
		
	}
	
	public void SetSelectedState(string name){	
		Debug.Log(name);
		for(int i=0;i<_button.Count;i++){
			if(_button[i].name==name){
				_button[i].GetComponent<GUIItemButton>()._texNormalState=selectedTexture[i];
				_button[i].guiTexture.texture=selectedTexture[i];
			}
			else{
				_button[i].GetComponent<GUIItemButton>()._texNormalState=normalTexture[i];
				_button[i].guiTexture.texture=normalTexture[i];
			}
		}
	}
	
	public void SetNormalState(){	
		for(int i=0;i<_button.Count;i++){
			_button[i].GetComponent<GUIItemButton>()._texNormalState=normalTexture[i];
			_button[i].guiTexture.texture=normalTexture[i];
		}
	}
	/// <summary>
	/// Resets only the button whose name matches; the others keep whatever texture they had.
	/// </summary>
	public void SetSelectedStateNormal(string name){	
		for(int i=0;i<_button.Count;i++){
			if(_button[i].name==name){
				_button[i].GetComponent<GUIItemButton>()._texNormalState=normalTexture[i];
				_button[i].guiTexture.texture=normalTexture[i];
			}
		}
	}
}
