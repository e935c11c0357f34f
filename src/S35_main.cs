/*
 * Sets up the device screen, sound players, ads and the play logic at start-up, then each frame
 * shows pending messages, handles Escape, runs S35_Play while S35_Play.Sw is set and routes
 * left-mouse input. Public static fields keep sounds, credit, bet limits and spin results where
 * other classes can read them without a reference to this component. Each mouse press, hold or
 * release is raycast from the camera, and the hit object's name is stored in hitGameObjectName
 * before the matching S35_Play check is called, so those checks read that name.
 */
using System;
using UnityEngine;

[Serializable]
public class S35_main : MonoBehaviour{

	[NonSerialized]
	public static string hitGameObjectName=string.Empty;

	// sounds
	[NonSerialized]
	public static AudioSource Music;
	[NonSerialized]
	public static AudioSource Music1;
	[NonSerialized]
	public static AudioSource TurnStop_Sound;
	[NonSerialized]
	public static AudioSource LinkLine_Sound;
	[NonSerialized]
	public static AudioSource PicResult_Sound;
	[NonSerialized]
	public static AudioSource Spin_Sound;
	[NonSerialized]
	public static AudioSource GetScore_Sound;
	[NonSerialized]
	public static AudioSource Click_Sound;

	// score
	[NonSerialized]
	public static int SHOW_OUT;
	[NonSerialized]
	public static int SHOW_IN=1;
	[NonSerialized]
	public static UnityADS MyUnityADS;
	[NonSerialized]
	public static int PicAdState;

	// Slot Machine
	[NonSerialized]
	public static int UserCredit;
	[NonSerialized]
	public static int UserWin;
	[NonSerialized]
	public static int UserBet=10;	// 下注之總金額數
	[NonSerialized]
	public static int UserLine=20;	// 下注之賭線數
	[NonSerialized]
	public static int UserMaxBet=500;	// 最大下注之總金額數
	[NonSerialized]
	public static int UserMaxLine=20;	// 最大下注之賭線數
	[NonSerialized]
	public static byte SpinType;	// 0:免費 1:開實獎 2:開空獎
	[NonSerialized]
	public static int SpinScore;
	[NonSerialized]
	public static int LineCnt;
	[NonSerialized]
	public static byte[] SpinPic=new byte[15];	// ROLL3PIC[cntRoll][cntPic]
	[NonSerialized]
	public static int[] BonusScore=new int[15];
	[NonSerialized]
	public static int[] BonusLineCnt=new int[15];
	[NonSerialized]
	public static byte[,] BonusPic=new byte[15,15];	// 0~15 byte
	[NonSerialized]
	public static LINEDATA[] SpinLine=new LINEDATA[20];
	[NonSerialized]
	public static LINEDATA[,] BonusLine=new LINEDATA[15,20];

	public void Start(){
		UnityEngine.Screen.sleepTimeout=SleepTimeout.NeverSleep;

		UnityEngine.Screen.autorotateToPortrait=false;
		UnityEngine.Screen.autorotateToLandscapeRight=false;
		UnityEngine.Screen.autorotateToPortraitUpsideDown=false;
    	UnityEngine.Screen.SetResolution(960, 640, true);

		// Each sound gets its own AudioSource, so one sound starting does not cut off another that
		// is still playing.
		Music=gameObject.AddComponent<AudioSource>();
		Music1=gameObject.AddComponent<AudioSource>();
		TurnStop_Sound=gameObject.AddComponent<AudioSource>();
		LinkLine_Sound=gameObject.AddComponent<AudioSource>();
		PicResult_Sound=gameObject.AddComponent<AudioSource>();
		Spin_Sound=gameObject.AddComponent<AudioSource>();
		GetScore_Sound=gameObject.AddComponent<AudioSource>();
		Click_Sound=gameObject.AddComponent<AudioSource>();
		MyUnityADS=gameObject.AddComponent<UnityADS>();

		AdmobAd.Instance().Init("ca-app-pub-0000000000000000/0000000001", "ca-app-pub-0000000000000000/0000000002");
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Banner, AdmobAd.AdLayout.Top, 0, -20, false);

		// Runs after every AudioSource and MyUnityADS is assigned, so code started here finds
		// those statics set; LoadPlay comes before init.
		S35_Play.LoadPlay();
		S35_Play.init();
	}

	public void Update(){

		// The flag is cleared before LoadMessage runs, so the saved message is shown once and is
		// replayed next frame only if the flag is set again.
		if(Message.BackUpMessage_Sw){
			Message.BackUpMessage_Sw=false;
			Message.LoadMessage(Message.BackUpMsg1, Message.BackUpMsg2, Message.BackUpMsg3, Message.BackUpMessageType);
		}

		// Code that sets UnLoadMessage_Sw sees it for at most one frame, because Update clears it
		// each frame.
		if(Message.UnLoadMessage_Sw==true)Message.UnLoadMessage_Sw=false;

		// GetKeyUp fires once per release of Escape, and the text follows the chosen language.
		if(Input.GetKeyUp(KeyCode.Escape))
			if(S35_Play.Language_State==S35_Play.L_CHINESE)
				Message.LoadMessage(string.Empty, "您確認要離開嗎?", string.Empty, Message.MsgExit);
			else
				Message.LoadMessage(string.Empty, "Exit Game ?", string.Empty, Message.MsgExit);

		// Play logic runs before this frame's mouse check, so a click is handled by ProcPlay on
		// the next frame.
		if(S35_Play.Sw==true) S35_Play.ProcPlay();

		ChkMouseButton();
	}

	public virtual void ChkMouseButton(){

		// GetMouseButton is also true on the press frame, so Chk_Play_Button runs before
		// Chk_Play_ButtonDown on that frame.
		if(Input.GetMouseButton(0)){
			Camera ObjectCamera=FindCamera();
			RaycastHit hitInfo=new RaycastHit();
			// Presses that hit no collider leave hitGameObjectName holding the last object hit.
			if ( Physics.Raycast (ObjectCamera.ScreenPointToRay (Input.mousePosition), out hitInfo, Mathf.Infinity)) {
				hitGameObjectName = hitInfo.collider.gameObject.name;
				if(S35_Play.Sw==true) S35_Play.Chk_Play_Button();
			}
		}
		if(Input.GetMouseButtonDown(0)){
			Camera ObjectCamera=FindCamera();
			RaycastHit hitInfo=new RaycastHit();
			if ( Physics.Raycast (ObjectCamera.ScreenPointToRay (Input.mousePosition), out hitInfo, Mathf.Infinity)) {
				hitGameObjectName = hitInfo.collider.gameObject.name;
				if(S35_Play.Sw==true) S35_Play.Chk_Play_ButtonDown();
			}
		}
		if(Input.GetMouseButtonUp(0)){
			Camera ObjectCamera=FindCamera();
			RaycastHit hitInfo=new RaycastHit();
			if ( Physics.Raycast (ObjectCamera.ScreenPointToRay (Input.mousePosition), out hitInfo, Mathf.Infinity)) {
				hitGameObjectName = hitInfo.collider.gameObject.name;
				if(S35_Play.Sw==true) S35_Play.Chk_Play_ButtonUp();
			}else{
				// A release over no collider cancels the press, as leaving the button does.
				hitGameObjectName = "";
				if(S35_Play.Sw==true) S35_Play.Chk_Play_Button();
			}
		}
	}

	public virtual Camera FindCamera() {
		// A Camera on this same object wins over Camera.main.
		if (GetComponent<Camera>()) {
			return GetComponent<Camera>();
		}
		else { return Camera.main; }
	}
}

/// <summary>
/// Holds only version strings for Android and iOS, as statics other code can read.
/// </summary>
[Serializable]
public class USERDATA : MonoBehaviour{

	[NonSerialized]
	public static string Android_Ver="V1.02";
	[NonSerialized]
	public static string Android_sVer="(a15)";
	[NonSerialized]
	public static string Ios_Ver="V1.00";
	[NonSerialized]
	public static string Ios_sVer="(i1.00)";
}
