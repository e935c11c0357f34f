/*
 * LoadFreeGame instantiates the free-game prefab, and Start pushes its left and right background
 * panels 480 units outward. Update then slides them back in by 12 units every 0.02 s. When the
 * left panel reaches x 281, the counter text is shown, the looping free-game clip starts, and
 * MoveBG_Sw stops all further movement. UnLoadFreeGame destroys the root and stops the clip.
 */
using UnityEngine;

[System.Serializable]
public class S35_Ani_FreeGame:MonoBehaviour
{
	[System.NonSerialized]
	public static bool Sw=false;
	[System.NonSerialized]
	public static bool MoveBG_Sw=false;
	public float LastTickCount=0;
	
	[System.NonSerialized]
	public static GameObject handle_FreeGame;
	[System.NonSerialized]
	public static GameObject handle_FreeGameLBG;
	[System.NonSerialized]
	public static GameObject handle_FreeGameRBG;
	[System.NonSerialized]
	public static GameObject handle_TxtFreeGameTime;

	public static void LoadFreeGame()
	{
		if(Sw==true)
			return;
		Resources.UnloadUnusedAssets();
		Instantiate(Resources.Load("Prefabs/Slot3X5/S35_FreeGame"));
		Sw=true;
	}

	public static void UnLoadFreeGame()
	{
		if(Sw==false)
			return;
		Destroy(handle_FreeGame);
		Resources.UnloadUnusedAssets();
		Sw=false;
		S35_main.Music.Stop();
	}
	
	public void Start()
	{	
		handle_FreeGameLBG=GameObject.Find("S35_FreeGameLBG");
		handle_FreeGameLBG.SetActive(false);
		handle_FreeGameRBG=GameObject.Find("S35_FreeGameRBG");
		handle_FreeGameRBG.SetActive(false);
		handle_TxtFreeGameTime=GameObject.Find("S35_TxtFreeGameTime");
		handle_TxtFreeGameTime.SetActive(false);

		handle_FreeGame=GameObject.Find("S35_FreeGame(Clone)");
		handle_FreeGame.SetActive(false);
		handle_FreeGameLBG.SetActive(true);
		handle_FreeGameRBG.SetActive(true);
		handle_FreeGame.SetActive(true);
		
		var _Pos = handle_FreeGameLBG.transform.position;
		// At 12 units per tick, 480 units takes 40 ticks, which is at least 0.8 s at the 0.02 s
		// interval.
		_Pos.x-=480;
		handle_FreeGameLBG.transform.position=_Pos;
		var _Pos1 = handle_FreeGameRBG.transform.position;
		_Pos1.x+=480;
		handle_FreeGameRBG.transform.position=_Pos1;

		MoveBG_Sw=false;
		LastTickCount=Time.time;
	}
	
	public void Update()
	{
		ProcMoveBG();
	}
	
	public void ProcMoveBG()
	{	
		if(MoveBG_Sw==true)
			return;
		if(Time.time-LastTickCount>=0.02f)
		{
			LastTickCount=Time.time;
			// Only the left panel decides when the slide is done. Once it is at or past 281 it
			// snaps to 281 and MoveBG_Sw halts both panels, so the right panel's clamp at 688 acts
			// only on ticks before that.
			if(handle_FreeGameLBG.transform.position.x<281)
			{
				var _Pos = handle_FreeGameLBG.transform.position;
				_Pos.x+=12;
				handle_FreeGameLBG.transform.position=_Pos;
			}
			else{
				var _Pos = handle_FreeGameLBG.transform.position;
				_Pos.x=281;
				handle_FreeGameLBG.transform.position=_Pos;
				handle_TxtFreeGameTime.SetActive(true);
				MoveBG_Sw=true;
				Resources.UnloadUnusedAssets();
				S35_main.Music.clip=Resources.Load("Audio/S35/freegame")as AudioClip;
				S35_main.Music.loop=true;
				S35_main.Music.Play();
			}		
			if(handle_FreeGameRBG.transform.position.x>688)
			{
				var _Pos = handle_FreeGameRBG.transform.position;
				_Pos.x-=12;
				handle_FreeGameRBG.transform.position=_Pos;
			}
			else{
				var _Pos = handle_FreeGameRBG.transform.position;
				_Pos.x=688;
				handle_FreeGameRBG.transform.position=_Pos;
			}
		}
	}
}
