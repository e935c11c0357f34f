/*
 * LoadBoBoxWin instantiates the bonus-box prefab and stores the coin amount, and the instance's
 * Start loads four textures and prepares the text. Update then advances a timed state machine held
 * in static fields. The box shows frame 1 for a second, then switches to frames 2 to 4 at 0.1 s
 * intervals while two clips start, and the "+amount" text rises until it passes y 500 and hides.
 * UnLoadBoBoxWin destroys the root that Start found.
 */
using UnityEngine;

[System.Serializable]
public class S35_Ani_BoBoxWin:MonoBehaviour
{
	[System.NonSerialized]
	public static bool Sw=false;
	[System.NonSerialized]
	public static int step=0;
	[System.NonSerialized]
	public static float LastTickCount=0;
	[System.NonSerialized]
	public static int BoBoxWinCoin=0;
	[System.NonSerialized]
	public static Texture2D[] textures_BoBoxWin_P=new UnityEngine.Texture2D[4];
	[System.NonSerialized]
	public static GameObject handle_BoBoxWin;
	[System.NonSerialized]
	public static GameObject handle_BoBoxWin_P;
	[System.NonSerialized]
	public static GameObject handle_TxtBoBoxWinCoin;

	public static void LoadBoBoxWin(int _Coin)
	{
		if(Sw==true)
			return;
		Resources.UnloadUnusedAssets();
		Instantiate(Resources.Load("Prefabs/Slot3X5/S35_BoBoxWin"));
		BoBoxWinCoin=_Coin;
		Sw=true;
	}

	public static void UnLoadBoBoxWin()
	{
		if(Sw==false)
			return;
		Destroy(handle_BoBoxWin);
		Resources.UnloadUnusedAssets();
		Sw=false;
	}
	
	public void Start()
	{	
		int i=0;
		// Fills slots 0 to 3 from assets numbered 1 to 4, and ProcBoBox picks a slot by step.
		for (i=0;i<4;i++)
			textures_BoBoxWin_P[i]=Resources.Load("Textures/Slot3X5/Play/BoBoxWin/BoBoxWin"+(i+1))as Texture2D;
		handle_BoBoxWin_P=GameObject.Find("S35_BoBoxWin_P");
		handle_BoBoxWin_P.GetComponent<Renderer>().material.mainTexture=textures_BoBoxWin_P[0];
		handle_BoBoxWin_P.SetActive(false);
		handle_TxtBoBoxWinCoin=GameObject.Find("S35_TxtBoBoxWinCoin");
		(handle_TxtBoBoxWinCoin.GetComponent(typeof(TextMesh))as TextMesh).text="+"+BoBoxWinCoin;
		var _Pos = handle_TxtBoBoxWinCoin.transform.position;
		// The text starts at y 320, and ProcBoBox adds 20 to it on each tick from here.
		_Pos.y=320;
		handle_TxtBoBoxWinCoin.transform.position=_Pos;
		handle_TxtBoBoxWinCoin.SetActive(false);
		handle_BoBoxWin=GameObject.Find("S35_BoBoxWin(Clone)");
		handle_BoBoxWin.SetActive(false);
		handle_BoBoxWin_P.SetActive(true);
		handle_BoBoxWin.SetActive(true);
		LastTickCount=Time.time;
		// step and LastTickCount are static, so each new instance restarts the sequence here.
		step=0;
	}
	
	public void Update()
	{
		ProcBoBox();
	}
	
	public void ProcBoBox()
	{	
		switch(step){
			case 0:
				if(Time.time-LastTickCount>=1)
				{
					handle_BoBoxWin_P.GetComponent<Renderer>().material.mainTexture=textures_BoBoxWin_P[1];
					LastTickCount=Time.time;
					step=1;
				}
				break;
			case 1:
				if(Time.time-LastTickCount>=0.1f)
				{
					handle_BoBoxWin_P.GetComponent<Renderer>().material.mainTexture=textures_BoBoxWin_P[2];
					LastTickCount=Time.time;
					step=2;
					Resources.UnloadUnusedAssets();
					// Two sources are started here so both clips play together.
					S35_main.Music.clip=Resources.Load("Audio/S35/boboxwin")as AudioClip;
					S35_main.Music.loop=false;
					S35_main.Music.Play();
					S35_main.Music1.clip=Resources.Load("Audio/S35/bigwin")as AudioClip;
					S35_main.Music1.loop=false;
					S35_main.Music1.Play();
				}
				break;
			case 2:
				if(Time.time-LastTickCount>=0.1f)
				{
					handle_BoBoxWin_P.GetComponent<Renderer>().material.mainTexture=textures_BoBoxWin_P[3];
					LastTickCount=Time.time;
					step=3;
					handle_TxtBoBoxWinCoin.SetActive(true);
				}
				break;
			case 3:
				if(Time.time-LastTickCount>=0.1f)
				{
					var _Pos = handle_TxtBoBoxWinCoin.transform.position;
					_Pos.y+=20;
					handle_TxtBoBoxWinCoin.transform.position=_Pos;
					// Starting from y 320 and moving 20 per 0.1 s tick, the ninth move reaches
					// 500, which fails the strict test, and the tenth reaches 520, which ends the
					// climb after about one second.
					if(handle_TxtBoBoxWinCoin.transform.position.y>500)
					{
						step=4;
						handle_TxtBoBoxWinCoin.SetActive(false);
					}
					LastTickCount=Time.time;
				}
				break;
			case 4:
				// In this final state the last frame stays on screen until UnLoadBoBoxWin destroys
				// the object.
				break;
		}
	}
}
