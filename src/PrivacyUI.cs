using UnityEngine;

/// <summary>
/// Script of the PrivacyUI/PrivacyUI and PrivacyUI/PrivacyUI_EN prefabs. A release over the agree
/// button stores the bundle's "_PrivacyOK" key, so the notice is not shown again, and removes the
/// notice; S35_Play.ProcPlay then opens the language picker.
/// </summary>
[System.Serializable]
public class PrivacyUI : MonoBehaviour{
	RaycastHit hit;
	public GameObject handle_Bt_Agree;

	public void Start(){
		handle_Bt_Agree = GameObject.Find("PrivacyUI_Bt_Agree");
	}

	public void Update(){
		if(Input.GetMouseButtonUp(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000)
			&& hit.collider.gameObject==handle_Bt_Agree){
			PlayerPrefs.SetInt(Application.bundleIdentifier+"_PrivacyOK", 1);
			PlayerPrefs.Save();
			Destroy(gameObject);
		}
	}
}
