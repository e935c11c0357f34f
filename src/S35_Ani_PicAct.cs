	
/// <summary>
/// Shows one result picture on a renderer and animates it by swapping textures held as static
/// members of S35_Play, with a type code from 1 to 12 choosing the picture and the animation.
/// Set_Start places the object, stores the type, resets step to 0, and for types 11 and 12 also
/// plays a result sound through a shared audio source. Each frame, Update hands control to the
/// ProcAct routine for the stored type; each routine is a step machine timed by Time.time against
/// LastTickCount. Set_True and Set_False show, hide, pause or resume the animation, and Set_Stop
/// destroys the object.
/// </summary>
[System.Serializable]
public class S35_Ani_PicAct : UnityEngine.MonoBehaviour 
{
	/// <summary>
	/// Current position in whichever ProcAct step machine the type selects; Set_Start and Set_True
	/// reset it to 0. The default 999 matches no case in any ProcAct, so nothing is drawn until one
	/// of those calls sets it.
	/// </summary>
	public int step = 999;
	/// <summary>
	/// Gates type 11 only: Update runs ProcAct11 only while this is true. Set_True(11) sets it,
	/// Set_False(11) clears it, and Set_Start leaves it unchanged, so a new type 11 object stays on
	/// its first picture until Set_True(11).
	/// </summary>
	public bool ani_sw = false;
	/// <summary>
	/// Time.time of the most recent texture change; each timed step compares the time elapsed since
	/// then with its own interval.
	/// </summary>
	public float LastTickCount = 0;
	public int x;
	public int y;
	/// <summary>
	/// Update has no case for this default, so the object does nothing until Set_Start stores a
	/// real type.
	/// </summary>
	public int type = 999; //999 == 널
	
	public virtual void Start()
	{
		
	}
	 
	/// <summary>
	/// Places the object, records the type and restarts its animation at step 0; returns true only
	/// for types 11 and 12, the two that also play a sound. Any other value still sets type and
	/// step but changes no texture, and Update then finds no case for it.
	/// </summary>
	public virtual  bool Set_Start ( int  x , int  y , int  _type  )
	{
		bool isReturnMotion = false;
		
		
		
		
		// The parameters x and y hide the fields of the same names, so only the position changes
		// here and the fields are not written; z is fixed at -49.1.
		gameObject.transform.position = new UnityEngine.Vector3( x , y , -49.1f );
		
		type = _type;
		// Step 0 makes the next Update draw this same texture again and take the start time, so
		// the first timed change comes one full interval after that frame.
		step  = 0;
		
		//액션1
		if( type == 1 || type == 2  )
		{
			// Types 1 and 2 share this texture and, in Update, the same blink routine; types 3 and
			// 4 do likewise with Pic13.
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic14;
		}
		//액션3
		else if( type == 3 || type == 4 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic13;
		}//액션5
		else if ( type == 5  )
		{
			// Types 5 to 10 use Spin[type - 1], for example type 7 gives Spin[6]; types 11 and 12
			// continue the pattern with Spin[10] and Spin[11].
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[4];
		}
		else if( type == 6 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[5];
		}
		else if( type == 7 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[6];
		}
		else if( type == 8 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[7];
		}
		else if( type == 9 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[8];
		}
		else if( type == 10 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[9];
		}
		else if( type == 11 )
		{
			this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[10];
			
			
			// UnloadUnusedAssets only starts an asynchronous unload and returns at once, so the
			// clip load below does not wait for it.
			UnityEngine.Resources.UnloadUnusedAssets();
			
			// The clip is assigned to the shared PicResult_Sound source, so a later type 11 or 12
			// start replaces and restarts whatever clip that source holds.
			S35_main.PicResult_Sound.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/S35/picresult11",typeof(UnityEngine.AudioClip));
		   	S35_main.PicResult_Sound.loop = false;
		   	S35_main.PicResult_Sound.Play();
		   	
			// The true result marks the two types that come with a sound.
			isReturnMotion = true;
		}
		
		else if( type == 12 )
		{
			this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[11];
			
			UnityEngine.Resources.UnloadUnusedAssets();
			
			// Same sequence as type 11, with its own clip.
			S35_main.PicResult_Sound.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Audio/S35/picresult12",typeof(UnityEngine.AudioClip));
		   	S35_main.PicResult_Sound.loop = false;
		   	S35_main.PicResult_Sound.Play();
			isReturnMotion = true;
		}
		
		
		return isReturnMotion;
	}
	
	//유닛 정지
	public virtual  void Set_Stop (   )
	{
		// Renderer.material gives this renderer its own material instance, and destroying the
		// GameObject alone would leave that instance behind, so it is destroyed first.
		UnityEngine.Object.Destroy( gameObject.GetComponent< UnityEngine.Renderer >().material );
		
		// Unity carries out Destroy at the end of the current frame, not at once.
		UnityEngine.Object.Destroy( gameObject );
	}
	
	
	
	/// <summary>
	/// Shows the object again; for types 1 to 10 it also puts the base texture up right away and
	/// restarts at step 0. Type 11 resumes instead: step is kept, so the sequence continues where
	/// it stopped, and since LastTickCount is older than the pause the next timed step fires on the
	/// first Update. Type 12 is only reactivated. The choice uses _type, not the stored type field,
	/// so callers pass the same type they started with.
	/// </summary>
	public virtual  void Set_True ( int  _type  )
	{
		
		
		
		if( _type == 1 || _type == 2 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic14;
			
			// Restarting at step 0 makes the next Update retake the start time, so the blink does
			// not switch on the first frame because of a stale LastTickCount.
			step = 0;
		}
		
		else if( _type == 3 || _type == 4 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic13;
			
			step = 0;
		}
		else if( _type  == 5  )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[4];
			
			step = 0;
		}
		else if( _type  == 6 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[5];
			
			step = 0;
		}
		else if( _type  == 7 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[6];
			
			step = 0;
		}
		else if( _type  == 8 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[7];
			
			step = 0;
		}
		else if( _type == 9 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[8];
			
			step = 0;
		}
		else if( _type == 10 )
		{
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[9];
			
			step = 0;
		}
		else if( _type == 11 )
		{
			// Step is left as it was so the type 11 sequence picks up from its current frame.
			ani_sw = true;
			
		}
		else if( _type == 12 )
		{
		}
		
		// Activation comes last; Unity calls no Update on an inactive object, so this is what lets
		// types 1 to 10 animate again.
		gameObject.SetActive( true );
	}
	
	
	
	
	/// <summary>
	/// Hides types 1 to 10 and any other value by deactivating the object, which also stops Update.
	/// Type 11 stays visible but freezes on its current frame because ani_sw is cleared; type 12
	/// stays visible and keeps animating.
	/// </summary>
	public virtual  void Set_False ( int  _type  )
	{
		switch( _type )
		{
		case 12:
			break;
		case 11:
			
			break;
		default:
			gameObject.SetActive( false );
			break;
		}
		
		if( _type == 11 )
		{
			ani_sw = false;
			
		}
	}
	
	
	
	
	/// <summary>
	/// Runs every frame while the object is active and dispatches on the stored type; for example,
	/// type 4 runs ProcAct3 and type 999 runs nothing.
	/// </summary>
	public virtual void Update()
	{
		
		
		switch( type )
		{
		case 1:
		case 2:
			ProcAct1();
		break;
		
		case 3:
		case 4:
			ProcAct3();
		break;
		
		case 5:
			ProcAct5();
		break;
		
		case 6:
			ProcAct6();
		break;
		
		case 7:
			ProcAct7();
		break;
		
		case 8:
			ProcAct8();
		break;
		
		case 9:
			ProcAct9();
		break;
		
		case 10:
			ProcAct10();
		break;
		
		case 11:
			// Only type 11 waits for ani_sw; type 12 has no such gate, so it starts animating on
			// the first Update after Set_Start.
			if( ani_sw == true )
			{
				ProcAct11();
			}
		break;
			
		case 12:
			ProcAct12();
		break;
		
		}
	}
	
	/// <summary>
	/// Blinks Pic14 against the transparent texture for types 1 and 2. Trace: step 0 at time 10.0
	/// shows Pic14; the first frame at or after 10.5 shows the transparent texture, the first at or
	/// after 11.0 shows Pic14 again, giving a cycle of about one second.
	/// </summary>
	public virtual  void ProcAct1 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic14;
			
			// The timer starts at the frame that drew the base texture.
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			// Each interval is measured from the frame that made the last switch, not from a fixed
			// schedule, so every half-cycle lasts 0.5 s plus up to one frame and these overshoots
			// add up.
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Transparent;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic14;
				
				LastTickCount = UnityEngine.Time.time;
				
				// Returning to 1, not 0, keeps step 0 to a single pass per restart.
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same blink and timing as ProcAct1, using Pic13, for types 3 and 4.
	/// </summary>
	public virtual  void ProcAct3 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic13;
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Transparent;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic13;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Alternates Spin[4] with Pic5_1 every 0.5 s for type 5; step 0 runs once per restart and
	/// steps 1 and 2 then repeat.
	/// </summary>
	public virtual  void ProcAct5 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[4];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic5_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[4];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same pattern as ProcAct5 for type 6, alternating Spin[5] with Pic6_1.
	/// </summary>
	public virtual  void ProcAct6 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[5];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic6_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[5];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same pattern for type 7, alternating Spin[6] with Pic7_1.
	/// </summary>
	public virtual  void ProcAct7 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[6];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic7_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[6];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same pattern for type 8, alternating Spin[7] with Pic8_1.
	/// </summary>
	public virtual  void ProcAct8 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[7];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic8_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[7];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same pattern for type 9, alternating Spin[8] with Pic9_1.
	/// </summary>
	public virtual  void ProcAct9 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[8];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic9_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[8];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Same pattern for type 10, alternating Spin[9] with Pic10_1.
	/// </summary>
	public virtual  void ProcAct10 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[9];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic10_1;
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.5f )
			{
				gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[9];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	/// <summary>
	/// Plays a frame sequence for type 11, and only while ani_sw is true: step 0 shows Spin[10],
	/// steps 1 to 4 show Pic11[0] to Pic11[3] at 0.3 s each, steps 5 to 16 show Pic11[4] to
	/// Pic11[15] at 0.1 s each, and step 17 goes back to Spin[10]. One loop takes 4 × 0.3 + 13 ×
	/// 0.1 = 2.5 s, and Pic11 needs at least 16 entries.
	/// </summary>
	public virtual  void ProcAct11 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[10];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			// The first four pictures each stay up for 0.3 s.
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.3f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[0];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.3f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[1];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 3;
			}
			
			break;
		case 3:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.3f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[2];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 4;
			}
			
			break;
		case 4:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.3f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[3];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 5;
			}
			
			break;
		case 5:
			
			// From here on the pace is 0.1 s per picture.
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[4];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 6;
			}
			
			break;
		case 6:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[5];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 7;
			}
			
			break;
		case 7:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[6];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 8;
			}
			
			break;
		case 8:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[7];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 9;
			}
			
			break;
		case 9:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[8];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 10;
			}
			
			break;
		case 10:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[9];
				
				LastTickCount =  UnityEngine.Time.time;
				
				step = 11;
			}
			
			break;
		case 11:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[10];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 12;
			}
			
			break;
		case 12:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[11];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 13;
			}
			
			break;
		case 13:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[12];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 14;
			}
			
			break;
		case 14:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[13];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 15;
			}
			
			break;
		case 15:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[14];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 16;
			}
			
			break;
		case 16:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic11[15];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 17;
			}
			
			break;
		case 17:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				// Going back to step 1 repeats the loop until ani_sw is cleared or the object is
				// destroyed.
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[10];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
	
	
	
	
	/// <summary>
	/// Plays a frame sequence for type 12, with no ani_sw gate: steps 1 to 10 show Pic12[0] to
	/// Pic12[9] at 0.2 s each, steps 11 to 18 show Pic12[10] to Pic12[17] at 0.1 s each, and step
	/// 19 returns to Spin[11]. One loop takes 10 × 0.2 + 9 × 0.1 = 2.9 s, and Pic12 needs at least
	/// 18 entries.
	/// </summary>
	public virtual  void ProcAct12 (   )
	{
		switch( step )
		{
		case 0:
			
			gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[11];
			
			LastTickCount = UnityEngine.Time.time;
			
			step = 1;
			
			break;
		case 1:
			
			// The first ten pictures each stay up for 0.2 s.
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[0];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 2;
			}
			
			break;
		case 2:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[1];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 3;
			}
			
			break;
		case 3:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[2];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 4;
			}
			
			break;
		case 4:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[3];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 5;
			}
			
			break;
		case 5:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[4];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 6;
			}
			
			break;
		case 6:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[5];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 7;
			}
			
			break;
		case 7:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[6];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 8;
			}
			
			break;
		case 8:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[7];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 9;
			}
			
			break;
		case 9:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[8];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 10;
			}
			
			break;
		case 10:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.2f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[9];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 11;
			}
			
			break;
		case 11:
			
			// From step 11 the pace is 0.1 s per picture.
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[10];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 12;
			}
			
			break;
		case 12:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[11];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 13;
			}
			
			break;
		case 13:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[12];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 14;
			}
			
			break;
		case 14:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[13];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 15;
			}
			
			break;
		case 15:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[14];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 16;
			}
			
			break;
		case 16:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[15];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 17;
			}
			
			break;
		case 17:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[16];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 18;
			}
			
			break;
		case 18:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Pic12[17];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 19;
			}
			
			break;
		case 19:
			
			if( ( UnityEngine.Time.time - LastTickCount ) >= 0.1f )
			{
				// Back to the base picture and step 1, so the sequence loops until the object is
				// deactivated or destroyed.
				this.gameObject.GetComponent< UnityEngine.Renderer >().material.mainTexture = S35_Play.textures_Spin[11];
				
				LastTickCount = UnityEngine.Time.time;
				
				step = 1;
			}
			
			break;
		}
	}
}
