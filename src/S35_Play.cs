/*
 * Runs the play screen of a 3-row, 5-column slot machine, keeping all of its state in static
 * fields shared with S35_main, S35_Tools and the animation classes. LoadPlay caches every scene
 * object and texture once and hides them, and init then reveals the board and restores the saved
 * credit. After that, ProcPlay is called repeatedly and drives a timed state machine through
 * PA_State: loading, privacy, language choice, idle, spinning and win count-up. BeginSpin charges
 * the bet and starts all five columns; ProcSpin scrolls each column through ProcSpinStart and
 * settles it through ProcSpinStop; column 4 finishing calls EndSpin, which picks the win
 * presentation from S35_main.SpinType. The button handlers react to press, drag and release over
 * the object named in S35_main.hitGameObjectName.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the whole screen has one shared state no matter how many instances of
/// this component exist.
/// </summary>
[System.Serializable]
public class S35_Play : MonoBehaviour{
	//======================================
	//
	// motion
	//
	static public bool Sw;
	
	//======================================
	//
	// Game
	//
	static public int PA_State;
	/// <summary>
	/// State codes stored in PA_State; ProcPlay picks its branch and its tick interval from the
	/// current code.
	/// </summary>
	static public int PA_SPIN=1;
	static public int PA_SPINSTOP=2;
	static public int PA_WAITLINE=3;
	static public int PA_WAITNORMAL=4;
	static public int PA_PROCWINNUM=5;
	static public int PA_PROCBIGWIN=6;
	static public int PA_PROCBOBOXWIN=7;
	static public int PA_SELLANGUAGE=8;
	static public int PA_LOADING=9;
	static public int PA_PRIVACY=10;
	/// <summary>
	/// Left at its default of 0, so it equals the starting value of PA_State and acts as the idle
	/// state, in which ProcPlay does no work besides its timing check.
	/// </summary>
	static public int PA_NULL;
	/// <summary>
	/// Time.time of the last tick ProcPlay handled; a state waits until Time.time is at least its
	/// interval past this. Setting it ahead of the current time, as EndSpin and the win states do,
	/// adds that much extra delay before the next tick.
	/// </summary>
	static public float PA_LastTickCount;
	static public int PA_Step;
	
	/// <summary>
	/// Per-column phase: 0 still, 1 scrolling (ProcSpinStart), 2 settling (ProcSpinStop).
	/// </summary>
	static public int[]		Spin_Sw = new int[5];
	/// <summary>
	/// Per-column counter; while scrolling it counts how many times the column wrapped back to its
	/// top, and while settling it counts ticks.
	/// </summary>
	static public int[]		SpinTime = new int[5];
	/// <summary>
	/// Wrap count at which a column starts feeding its final symbols in; BeginSpin sets these
	/// values 3 apart so the columns stop one after another from left to right.
	/// </summary>
	static public int[]		QuitTime = new int[5];
	/// <summary>
	/// Symbol index (0 to 11 into textures_Spin) on the extra sprite above each column that scrolls
	/// into view.
	/// </summary>
	static public int[]		Value_UpSpin = new int[5];
	/// <summary>
	/// Visible symbols in row-major order: index row*5+column, so 0 to 4 is the top row and 10 to
	/// 14 the bottom row.
	/// </summary>
	static public int[]		Value_Spin = new int[15];
	/// <summary>
	/// Result symbols in column-major order: index column*3+row, so Pic[4] is the middle cell of
	/// column 1 and ends up in Value_Spin[6].
	/// </summary>
	static public int[]		Pic = new int[15];
	
	//======================================
	//
	// Language
	//
	static public int Language_State;
	
	/// <summary>
	/// Values for Language_State; it stays 0 until the language screen sets one of them.
	/// </summary>
	static public int L_CHINESE=1;
	static public int L_ENGLISH=2;
	
	//======================================
	//
	// Loading
	//
	static public bool Loading_Sw;
	/// <summary>
	/// Together with Loading_Sw, which is the on or off phase of the blinking loading text, this
	/// counts blinks; the loading screen ends after 10 of them.
	/// </summary>
	static public int Loading_Cnt;
	
	//======================================
	//
	// Textures
	//
	static public Texture2D[]			textures_Spin			= new Texture2D[12];
	/// <summary>
	/// These single textures and the frame arrays below are only loaded here; nothing else in this
	/// class reads them.
	/// </summary>
	static public Texture2D				textures_Pic5_1;
	static public Texture2D				textures_Pic6_1;
	static public Texture2D				textures_Pic7_1;
	static public Texture2D				textures_Pic8_1;
	static public Texture2D				textures_Pic9_1;
	static public Texture2D				textures_Pic10_1;
	static public Texture2D[]			textures_Pic11			= new Texture2D[16];
	static public Texture2D[]			textures_Pic12			= new Texture2D[18];
	static public Texture2D				textures_Pic13;
	static public Texture2D				textures_Pic14;
	/// <summary>
	/// Button frames: for Spin and AutoSpin, 0 is idle, 1 is pressed, 2 is the active state (reels
	/// running or auto on) and 3 is pressed while active; two-frame buttons use 0 for idle and 1
	/// for pressed.
	/// </summary>
	static public Texture2D[]			textures_BtSpin			= new Texture2D[4];
	static public Texture2D[]			textures_BtAutoSpin		= new Texture2D[4];
	static public Texture2D[]			textures_BtBet			= new Texture2D[2];
	static public Texture2D[]			textures_BtLine			= new Texture2D[2];
	static public Texture2D[]			textures_BtInfo			= new Texture2D[2];
	static public Texture2D[]			textures_BtLobby		= new Texture2D[2];
	static public Texture2D[]			textures_BtBuy			= new Texture2D[2];
	static public Texture2D[]			textures_BtInfoClose	= new Texture2D[2];
	static public Texture2D				textures_InfoBG;
	static public Texture2D[]			textures_SL_Bt_C		= new Texture2D[2];
	static public Texture2D[]			textures_SL_Bt_E		= new Texture2D[2];
	static public Texture2D[]			textures_SL_Bt_Ok		= new Texture2D[2];
	static public Texture2D				textures_Transparent;
	
	//======================================
	//
	// Sprites
	//
	static public GameObject[]	handle_UpSpin		= new GameObject[5];
	/// <summary>
	/// Same row-major order as Value_Spin, so handle_Spin[i] always shows
	/// textures_Spin[Value_Spin[i]].
	/// </summary>
	static public GameObject[]	handle_Spin			= new GameObject[15];
	/// <summary>
	/// Pay-line sprites; the first UserLine of them are shown when the line count changes.
	/// </summary>
	static public GameObject[]	handle_Line			= new GameObject[20];
	static public GameObject	handle_BtSpin;
	static public GameObject	handle_BtAutoSpin;
	static public GameObject	handle_BtBet;
	static public GameObject	handle_BtLine;
	static public GameObject	handle_BtInfo;
	static public GameObject	handle_BtLobby;
	static public GameObject	handle_BtBuy;
	static public GameObject	handle_TxtBet;
	static public GameObject	handle_TxtLine;
	static public GameObject	handle_TxtCredit;
	static public GameObject	handle_TxtWin;
	static public GameObject	handle_InfoBG;
	static public GameObject	handle_BtInfoClose;
	static public GameObject	handle_SelLanguageBG;
	static public GameObject	handle_SL_P1;
	static public GameObject	handle_SL_Bt_C;
	static public GameObject	handle_SL_Bt_E;
	static public GameObject	handle_SL_Bt_Ok;
	static public GameObject	handle_LoadingBG;
	static public GameObject	handle_TxtLoading;
	static public GameObject	handle_PlayBG;
	static public GameObject	handle_TxtDebug;
	static public GameObject	handle_TxtDebug1;
	
	/// <summary>
	/// Win-cell animation for each cell in Pic order; an entry is only valid while the matching
	/// ActSw flag is true, which is why every Set_Stop loop checks ActSw first.
	/// </summary>
	static public S35_Ani_PicAct[]	Js_PicAct_UI = new S35_Ani_PicAct[15];
	/// <summary>
	/// Marks the cells in winning lines, in Pic (column-major) order.
	/// </summary>
	static public bool[]			ActSw = new bool[15];
	
	/// <summary>
	/// When true, the waiting states start the next spin by themselves instead of going idle.
	/// </summary>
	static public bool AutoSpin_Sw;
	/// <summary>
	/// True for the run of 15 prepaid free spins; FreeGame_Cnt indexes the S35_main.Bonus* tables
	/// for the spin in progress.
	/// </summary>
	static public bool FreeGame_Sw;
	static public int FreeGame_Cnt;

	
	//======================================
	//
	// Button
	//
	static public bool Btn_BtSpin;
	/// <summary>
	/// 0 means the next release on the spin button starts a spin; 1 means the reels are running and
	/// a release stops them early. BeginSpin sets 1 and EndSpin sets 0.
	/// </summary>
	static public int Btn_BtSpinStatus;
	
	/// <summary>
	/// Armed flags like this one become true on a press over the button, are cleared if the pointer
	/// leaves it, and must still be true on release for the action to run.
	/// </summary>
	static public bool Btn_BtAutoSpin;
	static public int Btn_BtAutoSpinStatus;
	
	static public bool Btn_BtBet;
	static public bool Btn_BtLine;
	static public bool Btn_BtInfo;
	static public bool Btn_BtLobby;
	static public bool Btn_BtBuy;
	static public bool Btn_BtInfoClose;
	static public bool Btn_SL_Bt_Ok;
	
	/// <summary>
	/// Builds the screen once: spawns the background prefab, loads textures, and caches and hides
	/// every named object. GameObject.Find only returns active objects, so each handle is looked up
	/// before it is deactivated, and later code must use the cached handle rather than Find.
	/// </summary>
	static public void LoadPlay(){
		int i=0;
		
		Resources.UnloadUnusedAssets();

		// The background prefab is instantiated first so that the objects it contains exist when
		// the Find calls below run.
		Instantiate(Resources.Load("Prefabs/Slot3X5/S35_PlayBG"));

		textures_Transparent = (Texture2D)Resources.Load("Textures/Slot3X5/Play/Transparent",typeof(Texture2D));

		// Symbol textures pic1 to pic12 fill indexes 0 to 11, matching Random.Range(0,12) and the
		// symbol values used elsewhere.
		for(i=0;i<12;i++) textures_Spin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic"+(i+1),typeof(Texture2D));
		textures_Pic5_1				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic5_1",typeof(Texture2D));
		textures_Pic6_1				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic6_1",typeof(Texture2D));
		textures_Pic7_1				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic7_1",typeof(Texture2D));
		textures_Pic8_1				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic8_1",typeof(Texture2D));
		textures_Pic9_1				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic9_1",typeof(Texture2D));
		textures_Pic10_1			= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic10_1",typeof(Texture2D));
		for(i=0;i<16;i++) textures_Pic11[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic11_"+(i+1),typeof(Texture2D));
		for(i=0;i<18;i++) textures_Pic12[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic12_"+(i+1),typeof(Texture2D));
		textures_Pic13				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic13",typeof(Texture2D));
		textures_Pic14				= (Texture2D)Resources.Load("Textures/Slot3X5/Play/pic/pic14",typeof(Texture2D));
		
		for(i=0;i<5;i++) {
			handle_UpSpin[i] = GameObject.Find("S35_UpPic"+(i+1));
			handle_UpSpin[i].SetActive(false);
		}
		for(i=0;i<15;i++) {
			handle_Spin[i] = GameObject.Find("S35_Pic"+(i+1));
			handle_Spin[i].SetActive(false);
		}
		for(i=0;i<20;i++) {
			handle_Line[i] = GameObject.Find("S35_Line"+(i+1));
			handle_Line[i].SetActive(false);
		}
		for(i=0;i<4;i++) textures_BtSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtSpin"+(i+1),typeof(Texture2D));
		handle_BtSpin = GameObject.Find("S35_BtSpin");
		handle_BtSpin.SetActive(false);
		for(i=0;i<4;i++) textures_BtAutoSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtAutoSpin"+(i+1),typeof(Texture2D));
		handle_BtAutoSpin = GameObject.Find("S35_BtAutoSpin");
		handle_BtAutoSpin.SetActive(false);
		for(i=0;i<2;i++) textures_BtBet[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtBet"+(i+1),typeof(Texture2D));
		handle_BtBet = GameObject.Find("S35_BtBet");
		handle_BtBet.SetActive(false);
		for(i=0;i<2;i++) textures_BtLine[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtLine"+(i+1),typeof(Texture2D));
		handle_BtLine = GameObject.Find("S35_BtLine");
		handle_BtLine.SetActive(false);
		for(i=0;i<2;i++) textures_BtInfo[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtInfo"+(i+1),typeof(Texture2D));
		handle_BtInfo = GameObject.Find("S35_BtInfo");
		handle_BtInfo.SetActive(false);
		for(i=0;i<2;i++) textures_BtLobby[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtLobby"+(i+1),typeof(Texture2D));
		handle_BtLobby = GameObject.Find("S35_BtLobby");
		handle_BtLobby.SetActive(false);
		for(i=0;i<2;i++) textures_BtBuy[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtBuy"+(i+1),typeof(Texture2D));
		handle_BtBuy = GameObject.Find("S35_BtBuy");
		handle_BtBuy.SetActive(false);

		handle_TxtBet = GameObject.Find("S35_TxtBet");
		handle_TxtBet.SetActive(false);
		handle_TxtLine = GameObject.Find("S35_TxtLine");
		handle_TxtLine.SetActive(false);
		handle_TxtCredit = GameObject.Find("S35_TxtCredit");
		handle_TxtCredit.SetActive(false);
		handle_TxtWin = GameObject.Find("S35_TxtWin");
		handle_TxtWin.SetActive(false);

		for(i=0;i<2;i++) textures_BtInfoClose[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/info/BtInfoClose"+(i+1),typeof(Texture2D));
		handle_BtInfoClose = GameObject.Find("S35_BtInfoClose");
		handle_BtInfoClose.SetActive(false);

		handle_InfoBG = GameObject.Find("S35_InfoBG");
		handle_InfoBG.SetActive(false);
		
		for(i=0;i<2;i++) textures_SL_Bt_C[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/SelLanguage/SL_Bt_C_"+(i+1),typeof(Texture2D));
		handle_SL_Bt_C = GameObject.Find("S35_SL_Bt_C");
		handle_SL_Bt_C.SetActive(false);

		for(i=0;i<2;i++) textures_SL_Bt_E[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/SelLanguage/SL_Bt_E_"+(i+1),typeof(Texture2D));
		handle_SL_Bt_E = GameObject.Find("S35_SL_Bt_E");
		handle_SL_Bt_E.SetActive(false);

		for(i=0;i<2;i++) textures_SL_Bt_Ok[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/SelLanguage/SL_Bt_Ok_"+(i+1),typeof(Texture2D));
		handle_SL_Bt_Ok = GameObject.Find("S35_SL_Bt_Ok");
		handle_SL_Bt_Ok.SetActive(false);

		handle_SL_P1 = GameObject.Find("S35_SL_P1");
		handle_SL_P1.SetActive(false);

		handle_SelLanguageBG = GameObject.Find("S35_SelLanguageBG");
		handle_SelLanguageBG.SetActive(false);

		handle_TxtLoading = GameObject.Find("S35_TxtLoading");
		handle_TxtLoading.SetActive(false);
		
		handle_LoadingBG = GameObject.Find("S35_LoadingBG");
		handle_LoadingBG.SetActive(false);

		handle_TxtDebug = GameObject.Find("S35_TxtDebug");
		handle_TxtDebug.SetActive(false);

		handle_TxtDebug1 = GameObject.Find("S35_TxtDebug1");
		handle_TxtDebug1.SetActive(false);

		// Instantiate adds "(Clone)" to the prefab name, so the copy spawned above is found under
		// that name.
		handle_PlayBG = GameObject.Find("S35_PlayBG(Clone)");
		handle_PlayBG.SetActive(false);
		
		Resources.UnloadUnusedAssets();
		
		// The background music is given a clip and set to loop here, but not started.
		S35_main.Music.clip = (AudioClip)Resources.Load("Audio/S35/BackMusic",typeof(AudioClip));
		S35_main.Music.loop=true;
		// Marks the play screen as loaded; UnLoadPlay clears it.
		Sw=true;

		S35_Tools.SetAllRoll_PicName();
	}


	/// <summary>
	/// Tears down the background spawned by LoadPlay. The cached handles and textures in the static
	/// fields keep their values.
	/// </summary>
	static public void UnLoadPlay(){

		// Reading Renderer.material makes a per-object copy of the material, so that copy is
		// destroyed separately before the object.
		Destroy(handle_PlayBG.GetComponent<Renderer>().material);
		Destroy(handle_PlayBG);

		Resources.UnloadUnusedAssets();
		
		Sw=false;
	}

	/// <summary>
	/// Swaps the button and info textures for the chosen language, using "C" prefixed assets for
	/// Chinese and the plain ones for English, then puts every button back on its idle frame 0. If
	/// Language_State is neither value, the arrays keep whatever they held before.
	/// </summary>
	static public void SetLanguagePic(){
		int i=0;
		
		if(Language_State==L_CHINESE){
			for(i=0;i<4;i++) textures_BtAutoSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtAutoSpin"+(i+1),typeof(Texture2D));
			for(i=0;i<4;i++) textures_BtSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtSpin"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtBet[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtBet"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtLine[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtLine"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtInfo[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtInfo"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtLobby[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/CBtLobby"+(i+1),typeof(Texture2D));
			textures_InfoBG = (Texture2D)Resources.Load("Textures/Slot3X5/Play/info/CInfoBG",typeof(Texture2D));
		}else if(Language_State==L_ENGLISH){
			for(i=0;i<4;i++) textures_BtAutoSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtAutoSpin"+(i+1),typeof(Texture2D));
			for(i=0;i<4;i++) textures_BtSpin[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtSpin"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtBet[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtBet"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtLine[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtLine"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtInfo[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtInfo"+(i+1),typeof(Texture2D));
			for(i=0;i<2;i++) textures_BtLobby[i] = (Texture2D)Resources.Load("Textures/Slot3X5/Play/bt/BtLobby"+(i+1),typeof(Texture2D));
 			textures_InfoBG = (Texture2D)Resources.Load("Textures/Slot3X5/Play/info/InfoBG",typeof(Texture2D));
		}
		
		handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[0];
		handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[0];
		handle_BtBet.GetComponent<Renderer>().material.mainTexture = textures_BtBet[0];
		handle_BtLine.GetComponent<Renderer>().material.mainTexture = textures_BtLine[0];
		handle_BtInfo.GetComponent<Renderer>().material.mainTexture = textures_BtInfo[0];
		handle_BtLobby.GetComponent<Renderer>().material.mainTexture = textures_BtLobby[0];
		handle_InfoBG.GetComponent<Renderer>().material.mainTexture = textures_InfoBG;
	}

	/// <summary>
	/// Shows the board for a new session and enters PA_LOADING. LoadPlay must have run first,
	/// because everything here goes through its cached handles.
	/// </summary>
	static public void init(){
		int i=0;

		handle_PlayBG.SetActive(true);

		for(i=0;i<5;i++) {
			// Random.Range with int arguments excludes the upper bound, so the top sprites get
			// symbols 0 to 11.
			Value_UpSpin[i] = Random.Range(0,12);
			handle_UpSpin[i].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_UpSpin[i]];
			handle_UpSpin[i].SetActive(true);
		}
		
		S35_Tools.GetPic();
		S35_Tools.GetPic();
		
		// Converts the column-major Pic into the row-major Value_Spin; for example Pic[3], the top
		// of column 1, goes to Value_Spin[1].
		Value_Spin[0] = Pic[0];
		Value_Spin[5] = Pic[1];
		Value_Spin[10] = Pic[2];
		Value_Spin[1] = Pic[3];
		Value_Spin[6] = Pic[4];
		Value_Spin[11] = Pic[5];
		Value_Spin[2] = Pic[6];
		Value_Spin[7] = Pic[7];
		Value_Spin[12] = Pic[8];
		Value_Spin[3] = Pic[9];
		Value_Spin[8] = Pic[10];
		Value_Spin[13] = Pic[11];
		Value_Spin[4] = Pic[12];
		Value_Spin[9] = Pic[13];
		Value_Spin[14] = Pic[14];

		for(i=0;i<15;i++) {
			handle_Spin[i].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_Spin[i]];
			handle_Spin[i].SetActive(true);
		}

		handle_BtSpin.SetActive(true);
		handle_BtAutoSpin.SetActive(true);
		handle_BtBet.SetActive(true);
		handle_BtLine.SetActive(true);
		handle_BtInfo.SetActive(true);
		handle_BtLobby.SetActive(true);
		handle_BtBuy.SetActive(false);
		
		((TextMesh)handle_TxtBet.GetComponent(typeof(TextMesh))).text = S35_main.UserBet.ToString("N0");
		handle_TxtBet.SetActive(true);
		((TextMesh)handle_TxtLine.GetComponent(typeof(TextMesh))).text = S35_main.UserLine.ToString("N0");
		handle_TxtLine.SetActive(true);

		handle_LoadingBG.SetActive(true);
		handle_TxtLoading.SetActive(true);

		handle_TxtDebug.SetActive(false);
		handle_TxtDebug1.SetActive(false);
		
		// Starts with the text visible; the PA_LOADING branch of ProcPlay then toggles it every
		// 0.4 seconds.
		Loading_Sw=true;
		Loading_Cnt=0;		
		PA_State=PA_LOADING;
		
		// Restores the saved credit. A stored value under 1000 is raised to 5000 and saved, and a
		// missing key also starts at 5000.
		if(PlayerPrefs.HasKey("UserCredit")==true){
			S35_main.UserCredit = PlayerPrefs.GetInt("UserCredit");

			if(S35_main.UserCredit < 1000){
				S35_main.UserCredit = 5000;
				PlayerPrefs.SetInt("UserCredit",S35_main.UserCredit);
				PlayerPrefs.Save();
			}
			((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString("N0");
			Debug.Log("S35_main.UserCredit1="+S35_main.UserCredit);
		}else{
				S35_main.UserCredit = 5000;
				PlayerPrefs.SetInt("UserCredit",S35_main.UserCredit);
				PlayerPrefs.Save();
				((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString("N0");
				Debug.Log("S35_main.UserCredit2="+S35_main.UserCredit);
		}

		handle_TxtCredit.SetActive(true);
		
		// Clears the interstitial status and requests a new ad; PA_LOADING watches this status for
		// "Yes" to end the loading screen early.
		AdmobInfo.IsAdInterstitial=string.Empty;
		AdmobAd.Instance().LoadInterstitialAd(true);
		
	}
	
	/// <summary>
	/// Polls the status strings set by the ad code and acts on each once, clearing it so the same
	/// result is not handled twice.
	/// </summary>
	static public void CheckAdFinished() {

		// A finished rewarded video grants 5000 credit, saves it at once and shows a message in
		// the current language.
		if(UnityAdsInfo.Ads_Flow=="ShowAds_OK"){
			UnityAdsInfo.Ads_Flow=string.Empty;
			
			S35_main.UserCredit += 5000;
			PlayerPrefs.SetInt("UserCredit", S35_main.UserCredit);
			PlayerPrefs.Save();
			((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString("N0");
			if(Language_State==L_CHINESE) Message.LoadMessage(string.Empty, "補點成功!\n+ 5000點", string.Empty, 9);
			else Message.LoadMessage(string.Empty, "Get Free Chips !\n+ 5000 Points", string.Empty, 9);
		}

		// When an interstitial has closed, another is requested; if it had been shown while
		// leaving (SHOW_OUT) the application quits, and in every case PicAdState goes back to 0.
		if(AdmobInfo.IsAdInterstitial=="offShow"){
			AdmobInfo.IsAdInterstitial=string.Empty;
			AdmobAd.Instance().LoadInterstitialAd(true);
			if(S35_main.PicAdState==S35_main.SHOW_IN){
			}else if(S35_main.PicAdState==S35_main.SHOW_OUT){
				Application.Quit();
			}
			S35_main.PicAdState=0;
		}
		
	}

	/// <summary>
	/// Called repeatedly from outside; checks ad results, then runs one branch for PA_State. Each
	/// timed branch returns early until its interval has passed since PA_LastTickCount, so work
	/// happens on a fixed cadence rather than every call.
	/// </summary>
	static public void ProcPlay(){
		CheckAdFinished();

		if(PA_State==PA_NULL){
				//時間未滿就離開(NULL)
				if((Time.time - PA_LastTickCount) < 0.02f) { return; }
				PA_LastTickCount = Time.time;
		}else if(PA_State==PA_LOADING){
				//時間未滿就離開(LOADING)
				if((Time.time - PA_LastTickCount) < 0.4f) { return; }
				PA_LastTickCount = Time.time;
				// Flips the loading text on and off; each flip counts once toward the 10-flip
				// limit.
				if(Loading_Sw == true) {
					handle_TxtLoading.SetActive(false);
					Loading_Sw = false;
				} else if(Loading_Sw == false) {
					handle_TxtLoading.SetActive(true);
					Loading_Sw = true;
				}
				Loading_Cnt++;

				AdmobAd.Instance().HideBannerAd();

				// Ends loading after 10 flips (about 4 seconds) or as soon as an interstitial
				// reports it is ready.
				if((Loading_Cnt >= 10) || (AdmobInfo.IsAdInterstitial=="Yes")) {
					handle_LoadingBG.SetActive(false);
					handle_TxtLoading.SetActive(false);

					// The privacy screen appears until a key built from the bundle identifier
					// exists; the prefab is chosen by the system language.
					if(!PlayerPrefs.HasKey(Application.bundleIdentifier+"_PrivacyOK")){
						if(Application.systemLanguage==SystemLanguage.ChineseTraditional ||
							Application.systemLanguage==SystemLanguage.ChineseSimplified ||
							Application.systemLanguage==SystemLanguage.Chinese){
							Instantiate(Resources.Load("PrivacyUI/PrivacyUI"));
						}else{
							Instantiate(Resources.Load("PrivacyUI/PrivacyUI_EN"));
						}
						PA_State=PA_PRIVACY;
					}else{
						handle_SelLanguageBG.SetActive(true);
						handle_SL_P1.SetActive(true);
						handle_SL_Bt_C.SetActive(true);
						handle_SL_Bt_E.SetActive(true);
						handle_SL_Bt_Ok.SetActive(true);

						// The language screen opens with Chinese selected, so pressing OK without
						// choosing keeps Chinese.
						Language_State = L_CHINESE;
						handle_SL_Bt_C.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_C[1];
						handle_SL_Bt_E.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_E[0];

						PA_State = PA_SELLANGUAGE;
					}
				}
		}else if(PA_State==PA_PRIVACY){
				// Waits for the privacy dialog to close: once no active object with that name
				// remains, the language screen opens with the same defaults as above.
				GameObject ui;
				ui = GameObject.Find("PrivacyUI(Clone)");
				if(!ui){
					handle_SelLanguageBG.SetActive(true);
					handle_SL_P1.SetActive(true);
					handle_SL_Bt_C.SetActive(true);
					handle_SL_Bt_E.SetActive(true);
					handle_SL_Bt_Ok.SetActive(true);

					Language_State = L_CHINESE;
					handle_SL_Bt_C.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_C[1];
					handle_SL_Bt_E.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_E[0];

					PA_State = PA_SELLANGUAGE;	
				}
		}else if(PA_State==PA_SELLANGUAGE){
				//時間未滿就離開(PA_SELLANGUAGE)
				if((Time.time - PA_LastTickCount) < 0.02f) { return; }
				PA_LastTickCount = Time.time;
		}else if(PA_State==PA_SPIN){
				//時間未滿就離開(SPIN)
				if((Time.time - PA_LastTickCount) < 0.02f) { return; }
				PA_LastTickCount = Time.time;

				// Moves the reels one step every 0.02 seconds.
				ProcSpin();
		}else if(PA_State==PA_WAITNORMAL){
				//時間未滿就離開(WAITNORMAL)
				if((Time.time - PA_LastTickCount) < 1) { return; }
				PA_LastTickCount = Time.time;

				// After a spin with no win, waits 1 second; in auto or free-game mode the next
				// spin starts, otherwise the game goes idle.
				if(AutoSpin_Sw==true || FreeGame_Sw==true) BeginSpin();
				else{
					PA_State = PA_NULL;
	
					// Below 100000 credit the bet may not stay above 25, matching the smaller
					// cycle used by the bet button.
					if(S35_main.UserCredit<100000 && S35_main.UserBet>25){
						S35_main.UserBet = 25;
						((TextMesh)handle_TxtBet.GetComponent(typeof(TextMesh))).text = S35_main.UserBet.ToString("N0");
					}
				}
		}else if(PA_State==PA_WAITLINE){
				//時間未滿就離開(WAITLINE)
				if((Time.time - PA_LastTickCount) < 3) { return; }
				PA_LastTickCount = Time.time;

				// Same as the branch above but after a 3-second pause, used when winning lines are
				// on show.
				if(AutoSpin_Sw==true || FreeGame_Sw==true) BeginSpin();
				else{
					PA_State = PA_NULL;
				
					if(S35_main.UserCredit<100000 && S35_main.UserBet>25){
						S35_main.UserBet = 25;
						((TextMesh)handle_TxtBet.GetComponent(typeof(TextMesh))).text = S35_main.UserBet.ToString("N0");
					}
				}
		}else if(PA_State==PA_PROCWINNUM){
				//時間未滿就離開(PROCWINNUM)
				if((Time.time - PA_LastTickCount) < 0.02f) { return; }
				PA_LastTickCount = Time.time;

				// Moves part of the win into the credit every 0.02 seconds until ProcWinNum leaves
				// this state.
				ProcWinNum();
		}else if(PA_State==PA_PROCBIGWIN){
				// after 3 sec, go to PROCWINNUM
				if((Time.time - PA_LastTickCount) < 3) { return; }

				// The big-win animation is removed 3 seconds after EndSpin started it.
				S35_Ani_BigWin.UnLoadBigWin();

				// Placing the tick time 1 second ahead holds off the first count-up step for about
				// a second.
				PA_LastTickCount = Time.time+1;
				PA_State = PA_PROCWINNUM;
		}else if(PA_State==PA_PROCBOBOXWIN){
				// after 4 sec, go to PROCWINNUM
				if((Time.time - PA_LastTickCount) < 4) { return; }

				// Same pattern as the big win but with a 4-second display.
				S35_Ani_BoBoxWin.UnLoadBoBoxWin();

				PA_LastTickCount = Time.time+1;
				PA_State = PA_PROCWINNUM;
		}
	}
	
	/// <summary>
	/// Moves one column down 40 units; num is the column 0 to 4, so its cells are num, 5+num and
	/// 10+num. When the bottom cell falls to y 80 or below, every symbol shifts down a row, the
	/// sprites jump back to their start heights and SpinTime counts one wrap. From the start height
	/// of 226 this takes four moves: 226, 186, 146, 106, 66.
	/// </summary>
	static public void ProcSpinStart(int num){
		int height= 40;
		Vector3 pos;
		
		// UP = Start
		pos = handle_UpSpin[0+num].transform.position; pos.y = pos.y - height; handle_UpSpin[0+num].transform.position = pos;

		// DN = Start
		pos = handle_Spin[0+num].transform.position; pos.y = pos.y - height; handle_Spin[0+num].transform.position = pos;
		pos = handle_Spin[5+num].transform.position; pos.y = pos.y - height; handle_Spin[5+num].transform.position = pos;
		pos = handle_Spin[10+num].transform.position; pos.y = pos.y - height; handle_Spin[10+num].transform.position = pos;
		
		// Wait End
		if(handle_Spin[10+num].transform.position.y <= 80){ 
			// Wraps before QuitTime bring in random symbols; wraps QuitTime to QuitTime+3 bring in
			// the result.
			SpinTime[num] = SpinTime[num]+1;

			// Stop Pic
			if(SpinTime[num] == QuitTime[num]){
				// The result enters bottom first: Pic[num*3+2], then +1, then +0 go into the top
				// sprite, so after the QuitTime+3 shift the column reads Pic[num*3], +1, +2 from
				// top to bottom, the same layout init builds.
				Value_Spin[10+num] = Value_Spin[5+num];
				Value_Spin[5+num] = Value_Spin[0+num];
				Value_Spin[0+num] = Value_UpSpin[0+num];
				Value_UpSpin[0+num] = Pic[2+(num*3)];
			}else if(SpinTime[num] == QuitTime[num]+1){
				Value_Spin[10+num] = Value_Spin[5+num];
				Value_Spin[5+num] = Value_Spin[0+num];
				Value_Spin[0+num] = Value_UpSpin[0+num];
				Value_UpSpin[0+num] = Pic[1+(num*3)];
			}else if(SpinTime[num] == QuitTime[num]+2){
				Value_Spin[10+num] = Value_Spin[5+num];
				Value_Spin[5+num] = Value_Spin[0+num];
				Value_Spin[0+num] = Value_UpSpin[0+num];
				Value_UpSpin[0+num] = Pic[0+(num*3)];
			}else if(SpinTime[num] == QuitTime[num]+3){
				Value_Spin[10+num] = Value_Spin[5+num];
				Value_Spin[5+num] = Value_Spin[0+num];
				Value_Spin[0+num] = Value_UpSpin[0+num];
				// On the fourth shift no new symbol is drawn; the column switches to settling and
				// its counter restarts for ProcSpinStop.
				Spin_Sw[num] = 2;
				SpinTime[num] = 0;
			}else{
				Value_Spin[10+num] = Value_Spin[5+num];
				Value_Spin[5+num] = Value_Spin[0+num];
				Value_Spin[0+num] = Value_UpSpin[0+num];
				Value_UpSpin[0+num] = Random.Range(0,12);
			}
			
			// Change Pic
			handle_UpSpin[0+num].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_UpSpin[0+num]];
			// Textures are set after the shift so each sprite shows its new symbol before it jumps
			// back up.
			handle_Spin[0+num].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_Spin[0+num]];
			handle_Spin[5+num].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_Spin[5+num]];
			handle_Spin[10+num].GetComponent<Renderer>().material.mainTexture = textures_Spin[Value_Spin[10+num]];

			// UP = End
			pos = handle_UpSpin[0+num].transform.position; pos.y = 586; handle_UpSpin[0+num].transform.position = pos;

			// DN = End
			pos = handle_Spin[0+num].transform.position; pos.y = 466; handle_Spin[0+num].transform.position = pos;
			// Start heights are 120 apart: 586 for the hidden sprite, then 466, 346 and 226 for
			// the three visible rows.
			pos = handle_Spin[5+num].transform.position; pos.y = 346; handle_Spin[5+num].transform.position = pos;
			pos = handle_Spin[10+num].transform.position; pos.y = 226; handle_Spin[10+num].transform.position = pos;
			
			// UP - Pos Z
			pos = handle_UpSpin[0+num].transform.position; pos.z = -49; handle_UpSpin[0+num].transform.position = pos;
			
			// DN - Pos Z
			pos = handle_Spin[0+num].transform.position; pos.z = -49; handle_Spin[0+num].transform.position = pos;
			// The z value is also reset on each wrap.
			pos = handle_Spin[5+num].transform.position; pos.z = -49; handle_Spin[5+num].transform.position = pos;
			pos = handle_Spin[10+num].transform.position; pos.z = -49; handle_Spin[10+num].transform.position = pos;
			
		}
		
	}

	
	/// <summary>
	/// Settling bounce for a stopped column: up 5 units on tick 1, nothing on tick 2, down 5 on
	/// tick 3, and the column is then marked still.
	/// </summary>
	static public void ProcSpinStop(int num){
		Vector3 pos;
		
		SpinTime[num] =SpinTime[num]+1;
		
		if(SpinTime[num] == 1){
			// move UP
			pos = handle_Spin[0+num].transform.position; pos.y = pos.y+5; handle_Spin[0+num].transform.position = pos;
			pos = handle_Spin[5+num].transform.position; pos.y = pos.y+5; handle_Spin[5+num].transform.position = pos;
			pos = handle_Spin[10+num].transform.position; pos.y = pos.y+5; handle_Spin[10+num].transform.position = pos;
		}else if(SpinTime[num] == 3){
			// move DN
			pos = handle_Spin[0+num].transform.position; pos.y = pos.y-5; handle_Spin[0+num].transform.position = pos;
			pos = handle_Spin[5+num].transform.position; pos.y = pos.y-5; handle_Spin[5+num].transform.position = pos;
			pos = handle_Spin[10+num].transform.position; pos.y = pos.y-5; handle_Spin[10+num].transform.position = pos;
			Spin_Sw[num] = 0;
			// The end of the spin is taken from column 4. It stops last, either from the staggered
			// QuitTime or, when all columns stop together, because ProcSpin handles columns in
			// order 0 to 4 within one tick.
			if(num==4) EndSpin();
			
			// Each column plays the stop sound once, on its third settling tick.
			Resources.UnloadUnusedAssets();
			S35_main.TurnStop_Sound.clip = (AudioClip)Resources.Load("Audio/S35/TurnStop",typeof(AudioClip));
			S35_main.TurnStop_Sound.loop = false;
			S35_main.TurnStop_Sound.Play();
			
		}
	}
	
	/// <summary>
	/// One reel tick: each column is advanced according to its Spin_Sw phase, and columns with
	/// phase 0 are skipped.
	/// </summary>
	static public void ProcSpin(){
		int i=0;
		int j=0;
		
		for(i=0;i<5;i++) {
			switch(Spin_Sw[i]) {
				case 1:
					// 前面的動作
					// Start
					if(S35_main.SpinType==0 && i==0){
						// While SpinType is 0, column 0 is held back whenever it is one wrap from
						// QuitTime by lowering every column's counter by one, so the reels keep
						// scrolling until SpinType changes.
						if(SpinTime[0]+1 == QuitTime[0]){//最後一個
							for(j=0;j<5;j++) SpinTime[j] =SpinTime[j]-1;
						}
					}
					ProcSpinStart(i);
					break;
				case 2:
					// 後面的動作
					//  Stop
					ProcSpinStop(i);
					break;
			}
		}
		
	}

	/// <summary>
	/// Starts a win animation on every cell flagged in ActSw and returns the result of the last
	/// Set_Start call, or false if no cell is flagged; callers play the line sound only when it
	/// returns false.
	/// </summary>
	static public bool SetPicActStart(){
		// This local shadows the static Sw field, so that field is not touched here.
		bool Sw=false;
		
		GameObject Js;
		int i;
		
		
		for(i=0;i<15;i++) if(ActSw[i] == true){
			// Symbols 0 to 3 use one animation prefab and all higher symbols use the other.
			if(Pic[i]<4) Js = (GameObject)Instantiate(Resources.Load("Prefabs/Slot3X5/S35_PicAct1"));
			else Js = (GameObject)Instantiate(Resources.Load("Prefabs/Slot3X5/S35_PicAct5"));
			Js_PicAct_UI[i] = (S35_Ani_PicAct) Js.GetComponent("S35_Ani_PicAct");
			// Positions follow the Pic order: x by column (i/3) at 159, 319, 480, 641 and 803, and
			// y by row (i%3) at 466, 346 and 226; the symbol is passed as 1 to 12.
			switch(i){
				case 0: Sw=Js_PicAct_UI[i].Set_Start(159, 466, Pic[i]+1); break;
				case 1: Sw=Js_PicAct_UI[i].Set_Start(159, 346, Pic[i]+1); break;
				case 2: Sw=Js_PicAct_UI[i].Set_Start(159, 226, Pic[i]+1); break;
				case 3: Sw=Js_PicAct_UI[i].Set_Start(319, 466, Pic[i]+1); break;
				case 4: Sw=Js_PicAct_UI[i].Set_Start(319, 346, Pic[i]+1); break;
				case 5: Sw=Js_PicAct_UI[i].Set_Start(319, 226, Pic[i]+1); break;
				case 6: Sw=Js_PicAct_UI[i].Set_Start(480, 466, Pic[i]+1); break;
				case 7: Sw=Js_PicAct_UI[i].Set_Start(480, 346, Pic[i]+1); break;
				case 8: Sw=Js_PicAct_UI[i].Set_Start(480, 226, Pic[i]+1); break;
				case 9: Sw=Js_PicAct_UI[i].Set_Start(641, 466, Pic[i]+1); break;
				case 10: Sw=Js_PicAct_UI[i].Set_Start(641, 346, Pic[i]+1); break;
				case 11: Sw=Js_PicAct_UI[i].Set_Start(641, 226, Pic[i]+1); break;
				case 12: Sw=Js_PicAct_UI[i].Set_Start(803, 466, Pic[i]+1); break;
				case 13: Sw=Js_PicAct_UI[i].Set_Start(803, 346, Pic[i]+1); break;
				case 14: Sw=Js_PicAct_UI[i].Set_Start(803, 226, Pic[i]+1); break;
			}
		}
		return Sw;
	}

	/// <summary>
	/// Starts a spin. Without enough credit and outside free games it cancels auto spin and shows a
	/// message. Otherwise it sets every column scrolling and prepares the result: in free games
	/// from the stored bonus tables, and otherwise by charging the bet and asking S35_Tools for a
	/// spin.
	/// </summary>
	static public void BeginSpin(){
		int i=0;
		int k, p;
		
		// The cost is lines times bet, for example 20 lines at bet 25 costs 500; free spins are
		// never blocked by credit.
		if( (S35_main.UserLine * S35_main.UserBet) > S35_main.UserCredit && FreeGame_Sw==false){
			S35_main.SpinType = 0;

			S35_main.UserWin = 0;
			handle_TxtWin.SetActive(false);
			
			AutoSpin_Sw=false;
			Btn_BtAutoSpin=false;
			Btn_BtAutoSpinStatus=0;
			handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[0];

			Btn_BtSpin=false;
			Btn_BtSpinStatus=0;
			handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[0];
			if(Language_State==L_CHINESE) Message.LoadMessage(string.Empty, "點數不足" ,string.Empty, 9);
			else Message.LoadMessage(string.Empty, "Insufficient points" ,string.Empty, 9);

		}else{
			// Status 1 lets the next press on the spin button stop the reels early.
			Btn_BtSpin=false;
			Btn_BtSpinStatus=1;
			handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[2];
	
			Resources.UnloadUnusedAssets();
			S35_main.Spin_Sound.clip = (AudioClip)Resources.Load("Audio/S35/spinbutton",typeof(AudioClip));
			S35_main.Spin_Sound.loop = false;
			S35_main.Spin_Sound.Play();
	
			PA_State=PA_SPIN;
			PA_Step=0;
	
			// SpinTime restarts for all five columns; with QuitTime of 20, 23, 26, 29 and 32, each
			// column scrolls three more wraps than the one to its left.
			for(i=0;i<5;i++) {
				Spin_Sw[i] = 1;
				SpinTime[i] = 0;
			}
			QuitTime[0] = 20;
			QuitTime[1] = 23;
			QuitTime[2] = 26;
			QuitTime[3] = 29;
			QuitTime[4] = 32;
			
			// Earlier win animations and highlighted cells are cleared before the new spin.
			S35_Ani_Line.step=4;
			for(i=0;i<15;i++) if(ActSw[i] == true) Js_PicAct_UI[i].Set_Stop();
			for(i=0;i<15;i++) ActSw[i] = false;
			S35_main.SpinScore=0;
			if(FreeGame_Sw==true){
				S35_main.SpinType = 2;
				// Free spins replay precomputed results: line count, score, cells and lines for
				// spin FreeGame_Cnt are copied into the live fields.
				S35_main.LineCnt = S35_main.BonusLineCnt[FreeGame_Cnt];
				S35_main.SpinScore = S35_main.BonusScore[FreeGame_Cnt];
	
				for(i=0;i<15;i++)Pic[i]=S35_main.BonusPic[FreeGame_Cnt,i];
	
				for(i=0;i<S35_main.BonusLineCnt[FreeGame_Cnt];i++){
					S35_main.SpinLine[i].Score = S35_main.BonusLine[FreeGame_Cnt,i].Score;
					S35_main.SpinLine[i].LineId = S35_main.BonusLine[FreeGame_Cnt,i].LineId;
					S35_main.SpinLine[i].Status = S35_main.BonusLine[FreeGame_Cnt,i].Status;
	
					// Status is a bit mask over the 15 cells in Pic order; for example Status 5
					// sets bits 0 and 2, flagging cells 0 and 2.
					k=1;
					for(p=0;p<15;p++){
						if((S35_main.SpinLine[i].Status & k)!=0) ActSw[p]=true;
						k = k*2;
					}
				}
				
				((TextMesh)S35_Ani_FreeGame.handle_TxtFreeGameTime.GetComponent(typeof(TextMesh))).text = (15-FreeGame_Cnt-1).ToString();
				
			}else{
				// A win still being counted up is moved into credit in full before the bet is
				// taken.
				if(S35_main.UserWin!=0){
					S35_main.UserCredit += S35_main.UserWin;
					S35_main.UserWin=0;
				}
				S35_main.SpinType = 0;
				handle_TxtWin.SetActive(false);
				// Credit is charged and saved before the spin result is obtained.
				S35_main.UserCredit -= S35_main.UserLine * S35_main.UserBet;
				((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString();
				PlayerPrefs.SetInt("UserCredit", S35_main.UserCredit);
				PlayerPrefs.Save();
				// Repeats the call on this frame until it returns true; the frame does not
				// continue until then.
				do{}while(S35_Tools.GET_GETSPIN()==false);
			}
		}
	}
	
	/// <summary>
	/// Stops the reels early: each column still scrolling gets SpinTime one short of its QuitTime,
	/// so its next wrap begins the stop sequence.
	/// </summary>
	static public void StopSpin(){
		int i;

		Btn_BtSpin=false;
		Btn_BtSpinStatus=0;
		handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[0];

		Resources.UnloadUnusedAssets();
		S35_main.Spin_Sound.clip = (AudioClip)Resources.Load("Audio/S35/spinbutton_r",typeof(AudioClip));
		S35_main.Spin_Sound.loop = false;
		S35_main.Spin_Sound.Play();
		
		for(i=0;i<5;i++) if(Spin_Sw[i]==1) SpinTime[i] =QuitTime[i]-1;
	}
	
	/// <summary>
	/// Called when column 4 settles. It puts the spin button back to idle, then picks the win
	/// handling by SpinType: 1 normal line win, 2 free-game trigger or free spin, 3 and 4 one
	/// animation, 5 big win.
	/// </summary>
	static public void EndSpin(){
		Btn_BtSpin=false;
		handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[0];
		
		Btn_BtSpinStatus=0;
		
		switch(S35_main.SpinType){
			case 1:
				//一般遊戲
				if(S35_main.LineCnt!=0){
					// Line animation step 0 starts the winning-line display; BeginSpin and the
					// line button set other steps to end it.
					S35_Ani_Line.step=0;

					if(!SetPicActStart()){
						Resources.UnloadUnusedAssets();
						S35_main.LinkLine_Sound.clip = (AudioClip)Resources.Load("Audio/S35/LinkLine",typeof(AudioClip));
						S35_main.LinkLine_Sound.loop = false;
						S35_main.LinkLine_Sound.Play();
					}

					// The whole spin score is shown as the win and counted into credit by
					// PROCWINNUM after a 2-second head start.
					S35_main.UserWin = S35_main.SpinScore;
					((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
					handle_TxtWin.SetActive(true);

					PA_State = PA_PROCWINNUM;
					PA_LastTickCount=Time.time+2;
				}else{
					PA_State = PA_WAITNORMAL;
				}
				break;
			case 2:
				//免費遊戲
				if(FreeGame_Sw==false){
					// The spin that triggers free games shows its own win, then starts 15 free
					// spins from FreeGame_Cnt 0.
					if(S35_main.LineCnt!=0){
						S35_Ani_Line.step=0;
						if(!SetPicActStart()){
							Resources.UnloadUnusedAssets();
							S35_main.LinkLine_Sound.clip = (AudioClip)Resources.Load("Audio/S35/LinkLine",typeof(AudioClip));
							S35_main.LinkLine_Sound.loop = false;
							S35_main.LinkLine_Sound.Play();
						}

						S35_main.UserWin = S35_main.SpinScore;
						((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
						handle_TxtWin.SetActive(true);

					  	PA_State = PA_WAITLINE;
						S35_Ani_FreeGame.LoadFreeGame();
						// With FreeGame_Sw set, the waiting states start each free spin
						// automatically.
						FreeGame_Sw=true;
						FreeGame_Cnt=0;
						AdmobAd.Instance().HideBannerAd();
					}
				}else if(FreeGame_Sw==true){
					//第15場之前 中的獎，都不送入總分
					//第15場，一起送入
					if(S35_main.BonusLineCnt[FreeGame_Cnt]!=0){
						S35_Ani_Line.step=0;
						
						if(!SetPicActStart()){
							Resources.UnloadUnusedAssets();
							S35_main.LinkLine_Sound.clip = (AudioClip)Resources.Load("Audio/S35/LinkLine",typeof(AudioClip));
							S35_main.LinkLine_Sound.loop = false;
							S35_main.LinkLine_Sound.Play();
						}

						// Free-spin wins add to UserWin; nothing moves into credit until the
						// count-up after the 15th spin.
						S35_main.UserWin = S35_main.UserWin + S35_main.SpinScore;
						((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
						handle_TxtWin.SetActive(true);

						PA_State = PA_WAITLINE;
					}else{
						PA_State = PA_WAITNORMAL;
					}
					// FreeGame_Cnt counts completed free spins; after the 15th the total win is
					// counted into credit.
					FreeGame_Cnt++;
					if(FreeGame_Cnt>=15){
						PA_State = PA_PROCWINNUM;
						PA_LastTickCount=Time.time+2;
					}
				}
				break;
			case 3:
			// Types 3 and 4 share one animation; PROCBOBOXWIN removes it after 4 seconds and then
			// counts the win.
			case 4:
				//波波玻玻車
				S35_main.UserWin = S35_main.SpinScore;
				((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
				handle_TxtWin.SetActive(true);
				
				PA_State = PA_PROCBOBOXWIN;
				PA_LastTickCount=Time.time;
				
				S35_Ani_BoBoxWin.LoadBoBoxWin(S35_main.SpinScore);
				
				break;
			case 5:
				//BigWin
				S35_main.UserWin = S35_main.SpinScore;
				((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
				handle_TxtWin.SetActive(true);

				// PROCBIGWIN removes this animation after 3 seconds and then counts the win.
				PA_State = PA_PROCBIGWIN;
				PA_LastTickCount=Time.time;
				
				S35_Ani_BigWin.LoadBigWin(S35_main.SpinScore);

				// The big-win clip replaces the background music and is set not to loop.
				Resources.UnloadUnusedAssets();
				S35_main.Music.clip = (AudioClip)Resources.Load("Audio/S35/bigwin",typeof(AudioClip));
				S35_main.Music.loop = false;
				S35_main.Music.Play();
				break;
		}
	}
	
	/// <summary>
	/// Moves one chunk of the win into credit per call: 10000 while over 10000, then 100 while over
	/// 100, then 1. For example 250 goes to 150, then 50, then down by 1 on each of the next 50
	/// calls. At 0 it hides the win, ends any free game and goes to WAITLINE.
	/// </summary>
	static public void ProcWinNum(){
		// Exactly 10000 is not over 10000, so it counts down in steps of 100.
		if(S35_main.UserWin > 10000){
			S35_main.UserWin -= 10000;
			S35_main.UserCredit += 10000;
		}else if(S35_main.UserWin > 100){
			S35_main.UserWin -= 100;
			S35_main.UserCredit += 100;
		}else if(S35_main.UserWin > 0){
			S35_main.UserWin -= 1;
			S35_main.UserCredit += 1;
		}else if(S35_main.UserWin == 0){
			handle_TxtWin.SetActive(false);
			// Ending free games here means the count-up after the 15th free spin also removes the
			// free-game display and brings the banner back.
			PA_State = PA_WAITLINE;
			if(FreeGame_Sw==true){
				S35_Ani_FreeGame.UnLoadFreeGame();
				FreeGame_Sw=false;
				AdmobAd.Instance().ShowBannerAd();
			}
		}
		((TextMesh)handle_TxtWin.GetComponent(typeof(TextMesh))).text = S35_main.UserWin.ToString();
		((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString();
		// Credit is saved and the count sound plays on every call, including the final one.
		PlayerPrefs.SetInt("UserCredit", S35_main.UserCredit);
		PlayerPrefs.Save();
		Resources.UnloadUnusedAssets();
		S35_main.GetScore_Sound.clip = (AudioClip)Resources.Load("Audio/S35/getscore",typeof(AudioClip));
		S35_main.GetScore_Sound.loop = false;
		S35_main.GetScore_Sound.Play();
	}
	
	static public void ProcFreeGame() {

	}



	//======================================
	//
	// Button
	//
	
	//ButtonMotion
	static public void Chk_Play_Button(){
		
		// 旋轉按鈕
		if(Btn_BtSpin==true){
			// Pointer-drag check: if the spin button was pressed but the pointer is no longer over
			// it, the press is cancelled and the button returns to the frame for its status (0
			// idle, 2 running), so a later release does nothing.
			switch(Btn_BtSpinStatus){
				case 0: 	// 表示按鈕已出，等待按下
					if(S35_main.hitGameObjectName == "S35_BtSpin"){
						// 在按鈕上，等待
					}else{
						// 離開按鈕
						Btn_BtSpin=false;
						handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[0];
						break;
					}
					break;
				case 1: 	// 表示按鈕已出，等待按下
					if(S35_main.hitGameObjectName == "S35_BtSpin"){
						// 在按鈕上，等待
					}else{
						// 離開按鈕
						Btn_BtSpin=false;
						handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[2];
						break;
					}
					break;
			}
		}
		
		// 自動按鈕
		if(Btn_BtAutoSpin==true){
			switch(Btn_BtAutoSpinStatus){
				case 0: 	// 表示按鈕已出，等待按下
					if(S35_main.hitGameObjectName == "S35_BtAutoSpin"){
						// 在按鈕上，等待
					}else{
						// 離開按鈕
						Btn_BtAutoSpin=false;
						handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[0];
						break;
					}
					break;
				case 1: 	// 表示按鈕已出，等待按下
					if(S35_main.hitGameObjectName == "S35_BtAutoSpin"){
						// 在按鈕上，等待
					}else{
						// 離開按鈕
						Btn_BtAutoSpin=false;
						handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[2];
						break;
					}
					break;
			}
		}
		
		// 押注
		if(Btn_BtBet==true){
			// The remaining buttons only have an idle frame to return to.
			if(S35_main.hitGameObjectName == "S35_BtBet"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtBet=false;
				handle_BtBet.GetComponent<Renderer>().material.mainTexture = textures_BtBet[0];
			}
			
		}
		
		// 賠線
		if(Btn_BtLine==true){
			if(S35_main.hitGameObjectName == "S35_BtLine"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtLine=false;
				handle_BtLine.GetComponent<Renderer>().material.mainTexture = textures_BtLine[0];
			}
			
		}
		
		// 按鈕說明
		if(Btn_BtInfo==true){
			if(S35_main.hitGameObjectName == "S35_BtInfo"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtInfo=false;
				handle_BtInfo.GetComponent<Renderer>().material.mainTexture = textures_BtInfo[0];
			}
			
		}
		
		// 大廳
		if(Btn_BtLobby==true){
			if(S35_main.hitGameObjectName == "S35_BtLobby"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtLobby=false;
				handle_BtLobby.GetComponent<Renderer>().material.mainTexture = textures_BtLobby[0];
			}
			
		}
		
		// 購買熱點
		if(Btn_BtBuy==true){
			if(S35_main.hitGameObjectName == "S35_BtBuy"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtBuy=false;
				handle_BtBuy.GetComponent<Renderer>().material.mainTexture = textures_BtBuy[0];
			}
			
		}
		
		//說明－離開
		if(Btn_BtInfoClose==true){
			if(S35_main.hitGameObjectName == "S35_BtInfoClose"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_BtInfoClose=false;
				handle_BtInfoClose.GetComponent<Renderer>().material.mainTexture = textures_BtInfoClose[0];
			}
			
		}
	
		//語系OK
		if(Btn_SL_Bt_Ok==true){
			if(S35_main.hitGameObjectName == "S35_SL_Bt_Ok"){
				// 在按鈕上，等待
			}else{
				// 離開按鈕
				Btn_SL_Bt_Ok=false;
				handle_SL_Bt_Ok.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_Ok[0];
			}
			
		}
		
	}
	
	//Button Up Event
	static public void Chk_Play_ButtonUp(){
		// Release handler: each action runs only when the release is over the same button that
		// armed its flag on press, and Chk_Play_Button clears that flag if the pointer leaves.
		int i;
		
		// 旋轉按鈕
		switch(Btn_BtSpinStatus){
			// Status 0 starts a spin; status 1, set while the reels run, stops them early.
			case 0:
				// 按下按鈕，開始旋轉
				if(S35_main.hitGameObjectName == "S35_BtSpin" && Btn_BtSpin==true){
					BeginSpin();
				}
				break;
			case 1:
				// 停止旋轉
				if(S35_main.hitGameObjectName == "S35_BtSpin" && Btn_BtSpin==true){
					StopSpin();
				}
				break;
		}
		
		// 自動按鈕
		switch(Btn_BtAutoSpinStatus){
			case 0:
				// Turning auto spin on also starts a spin at once if the game is idle; otherwise
				// the waiting states pick it up.
				if(S35_main.hitGameObjectName == "S35_BtAutoSpin" && Btn_BtAutoSpin==true){
					//啟動 自動旋轉
					Btn_BtAutoSpin=false;
					Btn_BtAutoSpinStatus=1;
					handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[2];
					
					Resources.UnloadUnusedAssets();
					S35_main.Click_Sound.clip = (AudioClip)Resources.Load("Audio/S35/click",typeof(AudioClip));
					S35_main.Click_Sound.loop = false;
					S35_main.Click_Sound.Play();

					AutoSpin_Sw=true;
					// Turning auto spin off lets the current spin finish; the next waiting state
					// then goes idle.
					if(PA_State==PA_NULL) BeginSpin();
				}
				break;
			case 1:
				if(S35_main.hitGameObjectName == "S35_BtAutoSpin" && Btn_BtAutoSpin==true){
					//關閉 自動旋轉
					Btn_BtAutoSpin=false;
					Btn_BtAutoSpinStatus=0;
					handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[0];

					Resources.UnloadUnusedAssets();
					S35_main.Click_Sound.clip = (AudioClip)Resources.Load("Audio/S35/click",typeof(AudioClip));
					S35_main.Click_Sound.loop = false;
					S35_main.Click_Sound.Play();

					AutoSpin_Sw=false;
				}
				break;
		}
		
		// 押注	
		if(S35_main.hitGameObjectName == "S35_BtBet" && Btn_BtBet==true){
			Btn_BtBet=false;
			handle_BtBet.GetComponent<Renderer>().material.mainTexture = textures_BtBet[0];
			
			Resources.UnloadUnusedAssets();
			S35_main.Spin_Sound.clip = (AudioClip)Resources.Load("Audio/S35/betsound",typeof(AudioClip));
			S35_main.Spin_Sound.loop = false;
			S35_main.Spin_Sound.Play();
			
			// Below 100000 credit the bet goes 5, 10, 15, 20, 25 and back to 5; any bet of 25 or
			// more goes back to 5.
			if(S35_main.UserCredit<100000){
				S35_main.UserBet += 5;
				if(S35_main.UserBet >= 30) S35_main.UserBet = 5;
			}else{
				// At 100000 or more the cycle continues to 50, 100, 250 and 500 before returning
				// to 5; a bet not in this list is left as it is.
				switch(S35_main.UserBet){
					case 5: S35_main.UserBet=10; break;
					case 10: S35_main.UserBet=15; break;
					case 15: S35_main.UserBet=20; break;
					case 20: S35_main.UserBet=25; break;
					case 25: S35_main.UserBet=50; break;
					case 50: S35_main.UserBet=100; break;
					case 100: S35_main.UserBet=250; break;
					case 250: S35_main.UserBet=500; break;
					case 500: S35_main.UserBet=5; break;
				}
			}
			((TextMesh)handle_TxtBet.GetComponent(typeof(TextMesh))).text = S35_main.UserBet.ToString("N0");
			
		}

		// 賠線
		if(S35_main.hitGameObjectName == "S35_BtLine" && Btn_BtLine==true){
			Btn_BtLine=false;
			handle_BtLine.GetComponent<Renderer>().material.mainTexture = textures_BtLine[0];
			
			S35_Ani_Line.step=5;
			for(i=0;i<15;i++) if(ActSw[i] == true) Js_PicAct_UI[i].Set_Stop();
			for(i=0;i<15;i++) ActSw[i] = false;
			
			Resources.UnloadUnusedAssets();
			S35_main.Spin_Sound.clip = (AudioClip)Resources.Load("Audio/S35/betsound",typeof(AudioClip));
			S35_main.Spin_Sound.loop = false;
			S35_main.Spin_Sound.Play();
			
			// Lines go 1 to 20 and wrap: 20 becomes 21 and then 1, after which only the first line
			// sprite is shown.
			S35_main.UserLine += 1;
			if(S35_main.UserLine >= 21) S35_main.UserLine = 1;
			
			((TextMesh)handle_TxtLine.GetComponent(typeof(TextMesh))).text = S35_main.UserLine.ToString("N0");
			// All line sprites are hidden first so lowering the count hides the extra ones.
			for(i=0;i<20;i++) handle_Line[i].SetActive(false);
			for(i=0;i<S35_main.UserLine;i++) handle_Line[i].SetActive(true);
			
		}

		// 按鈕說明
		if(S35_main.hitGameObjectName == "S35_BtInfo" && Btn_BtInfo==true){
			Btn_BtInfo=false;
			handle_BtInfo.GetComponent<Renderer>().material.mainTexture = textures_BtInfo[0];

			handle_InfoBG.SetActive(true);
			handle_BtInfoClose.SetActive(true);
			
			Resources.UnloadUnusedAssets();
			S35_main.Click_Sound.clip = (AudioClip)Resources.Load("Audio/S35/click",typeof(AudioClip));
			S35_main.Click_Sound.loop = false;
			S35_main.Click_Sound.Play();
			
			AdmobAd.Instance().HideBannerAd();
		}
		
		// 大廳
		if(S35_main.hitGameObjectName == "S35_BtLobby" && Btn_BtLobby==true){
			Btn_BtLobby=false;
			handle_BtLobby.GetComponent<Renderer>().material.mainTexture = textures_BtLobby[0];

			// Both the spin and auto-spin buttons go back to status 0.
			Btn_BtSpinStatus=0;
			Btn_BtAutoSpinStatus=0;
			
			Resources.UnloadUnusedAssets();
			S35_main.Click_Sound.clip = (AudioClip)Resources.Load("Audio/S35/click",typeof(AudioClip));
			S35_main.Click_Sound.loop = false;
			S35_main.Click_Sound.Play();

			// With no rewarded video ready, credit under 5000 gets 5000 at once; otherwise a
			// message says no video is available.
			if(S35_main.MyUnityADS.IsReady()==false){
				if(S35_main.UserCredit<5000){
					S35_main.UserCredit += 5000;
					PlayerPrefs.SetInt("UserCredit", S35_main.UserCredit);
					PlayerPrefs.Save();
					((TextMesh)handle_TxtCredit.GetComponent(typeof(TextMesh))).text = S35_main.UserCredit.ToString("N0");
					if(Language_State==L_CHINESE) Message.LoadMessage(string.Empty, "補點成功!\n+ 5000點", string.Empty, 9);
					else Message.LoadMessage(string.Empty, "Get Free Chips !\n+ 5000 Points", string.Empty, 9);
				}else{
					if(Language_State==L_CHINESE) Message.LoadMessage(string.Empty, "貼心小提示！\n目前已無影片任務，\n請稍後再試", string.Empty, 9);
					else Message.LoadMessage(string.Empty, "Sorry！No Ad Video. \nPlease try again later!", string.Empty, 9);
				}
			}else{
				// With a video ready, message type 10 asks the player; the reward itself is
				// granted later by CheckAdFinished.
				if(Language_State==L_CHINESE) Message.LoadMessage(string.Empty, "貼心小提示！\n是否接受影片任務補點？", string.Empty, 10);
				else Message.LoadMessage(string.Empty, "Tips！Look Ad Video. \nGet Free Chips？", string.Empty, 10);
			}
		}
		
		// 購買熱點
		if(S35_main.hitGameObjectName == "S35_BtBuy" && Btn_BtBuy==true){
			Btn_BtBuy=false;
			handle_BtBuy.GetComponent<Renderer>().material.mainTexture = textures_BtBuy[0];
			
		}
		
		//按鈕說明－離開
		if(S35_main.hitGameObjectName == "S35_BtInfoClose" && Btn_BtInfoClose==true){
			Btn_BtInfoClose=false;
			handle_BtInfoClose.GetComponent<Renderer>().material.mainTexture = textures_BtInfoClose[0];

			handle_InfoBG.SetActive(false);
			handle_BtInfoClose.SetActive(false);

			AdmobAd.Instance().ShowBannerAd();
		}
		
		//語系OK
		if(S35_main.hitGameObjectName == "S35_SL_Bt_Ok"){
			// This action does not check its armed flag: any release over the OK button applies
			// the chosen language, closes the language screen and makes the game idle.
			Btn_SL_Bt_Ok=false;
			handle_SL_Bt_Ok.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_Ok[0];

			handle_SelLanguageBG.SetActive(false);
			handle_SL_P1.SetActive(false);
			handle_SL_Bt_C.SetActive(false);
			handle_SL_Bt_E.SetActive(false);
			handle_SL_Bt_Ok.SetActive(false);

			SetLanguagePic();

			// PA_NULL is idle, so the spin buttons become usable from here on.
			PA_State = PA_NULL;

			AdmobAd.Instance().ShowBannerAd();
			// The interstitial loaded during init is shown if ready, marked SHOW_IN so closing it
			// does not quit the application.
			if(AdmobInfo.IsAdInterstitial=="Yes"){
				AdmobAd.Instance().ShowInterstitialAd();
				S35_main.PicAdState=S35_main.SHOW_IN;
			}
			
		}
		
	}
	
	//Button Down Event
	static public void Chk_Play_ButtonDown(){
		// Press handler: arms the button under the pointer and shows its pressed frame; the action
		// itself waits for the release.
		if(S35_main.hitGameObjectName == "S35_BtSpin"){
			switch(Btn_BtSpinStatus){
				case 0:
					// Spin presses are ignored while reels are moving and during the count-up of
					// free-game winnings.
					if(FreeGame_Sw==true && PA_State==PA_PROCWINNUM){
					}else{
						if(PA_State==PA_SPIN){
						}else{
							// 表示轉的動作已經完成，可以按下旋轉鈕
							Btn_BtSpin=true;
							handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[1];
						}
					}
					break;
				case 1:
					// While the reels run, a press shows frame 3 and arms the stop.
					Btn_BtSpin=true;
					handle_BtSpin.GetComponent<Renderer>().material.mainTexture = textures_BtSpin[3];
					break;
			}
		}
		
		if(S35_main.hitGameObjectName == "S35_BtAutoSpin"){
			switch(Btn_BtAutoSpinStatus){
				case 0:
					Btn_BtAutoSpin=true;
					handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[1];
					break;
				case 1:
					Btn_BtAutoSpin=true;
					handle_BtAutoSpin.GetComponent<Renderer>().material.mainTexture = textures_BtAutoSpin[3];
					break;
			}
		}
		
		// Bet and line changes are blocked while spinning and during free games, so the cost of a
		// spin in progress cannot change.
		if(S35_main.hitGameObjectName == "S35_BtBet" && PA_State!=PA_SPIN && FreeGame_Sw==false){
			Btn_BtBet=true;
			handle_BtBet.GetComponent<Renderer>().material.mainTexture = textures_BtBet[1];
		}
		
		if(S35_main.hitGameObjectName == "S35_BtLine" && PA_State!=PA_SPIN && FreeGame_Sw==false){
			Btn_BtLine=true;
			handle_BtLine.GetComponent<Renderer>().material.mainTexture = textures_BtLine[1];
		}
		
		if(S35_main.hitGameObjectName == "S35_BtInfo"){
			Btn_BtInfo=true;
			handle_BtInfo.GetComponent<Renderer>().material.mainTexture = textures_BtInfo[1];
		}
		
		if(S35_main.hitGameObjectName == "S35_BtLobby"){
			Btn_BtLobby=true;
			handle_BtLobby.GetComponent<Renderer>().material.mainTexture = textures_BtLobby[1];
		}
		
		if(S35_main.hitGameObjectName == "S35_BtBuy"){
			Btn_BtBuy=true;
			handle_BtBuy.GetComponent<Renderer>().material.mainTexture = textures_BtBuy[1];
		}
		
		if(S35_main.hitGameObjectName == "S35_BtInfoClose"){
			Btn_BtInfoClose=true;
			handle_BtInfoClose.GetComponent<Renderer>().material.mainTexture = textures_BtInfoClose[1];
			Debug.Log("S35_BtInfoClose1");
		}
		
		if(S35_main.hitGameObjectName == "S35_SL_Bt_C"){
			// The language buttons act on press and only change the highlight and Language_State;
			// the textures are swapped when OK is released.
			Language_State=L_CHINESE;
			handle_SL_Bt_C.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_C[1];
			handle_SL_Bt_E.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_E[0];
		}
		
		if(S35_main.hitGameObjectName == "S35_SL_Bt_E"){
			Language_State=L_ENGLISH;
			handle_SL_Bt_C.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_C[0];
			handle_SL_Bt_E.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_E[1];
		}
	
		if(S35_main.hitGameObjectName == "S35_SL_Bt_Ok"){
			Btn_SL_Bt_Ok=true;
			handle_SL_Bt_Ok.GetComponent<Renderer>().material.mainTexture = textures_SL_Bt_Ok[1];
		}

	}

}
