/*
 * Update drives a state machine whose static step is set from outside. Step 0 lights every winning
 * payline listed in S35_main.SpinLine, and steps 1 and 2 blink them off and on every 0.5 s. Step 3
 * then shows one line per second together with the cells it covers, and step 4 hides all lines and
 * parks at the idle value 5. Line ids outside 0 to 19 are skipped throughout.
 */
using UnityEngine;

[System.Serializable]
public class S35_Ani_Line:MonoBehaviour
{
	[System.NonSerialized]
	public static int step=5;
	
	[System.NonSerialized]
	public static float LastTickCount=0;
	
	/// <summary>
	/// Holds the SpinLine index of the next line that step 3 will show, and wraps to 0 at LineCnt.
	/// </summary>
	public int NowLine;
	
	public void Start()
	{
		NowLine=0;
	}
	
	public void Update()
	{
		ProcAni();
	}
	
	public void ProcAni()
	{
		int i,j;
		int _Bit;
		bool Wrapped=false;
		switch(step){
			case 0:
				for (i=0;i<S35_main.LineCnt;i++)
				{
					if(S35_main.SpinLine[i].LineId>=20 || S35_main.SpinLine[i].LineId<0){
						continue;
					}
					S35_Play.handle_Line[S35_main.SpinLine[i].LineId].SetActive(true);
				}
				LastTickCount=Time.time;
				step=1;
				NowLine=0;
				break;
			case 1:
				if(Time.time-LastTickCount>=0.5f)
				{
					for (i=0;i<S35_main.LineCnt;i++)
					{
						if(S35_main.SpinLine[i].LineId>=20 || S35_main.SpinLine[i].LineId<0){
							continue;
						}
						S35_Play.handle_Line[S35_main.SpinLine[i].LineId].SetActive(false);
					}
					NowLine++;
					// NowLine counts the hide phases here. Outside free games the blink stops
					// after the second hide, while during free games it keeps going.
					if(NowLine>=2 && !S35_Play.FreeGame_Sw)
					{
						NowLine=0;
						step=3;
						// Backdating by 0.5 s makes the first single-line display come after 0.5 s
						// instead of the full 1 s that step 3 waits.
						LastTickCount=Time.time-0.5f;
					}
					else{
						step=2;
						LastTickCount=Time.time;
					}
				}
				break;
			case 2:
				if(Time.time-LastTickCount>=0.5f)
				{
					for (i=0;i<S35_main.LineCnt;i++)
					{
						if(S35_main.SpinLine[i].LineId>=20 || S35_main.SpinLine[i].LineId<0){
							continue;
						}
						S35_Play.handle_Line[S35_main.SpinLine[i].LineId].SetActive(true);
					}
					LastTickCount=Time.time;
					step=1;
				}
				break;
			case 3:
				if(Time.time-LastTickCount>=1)
				{
					LastTickCount=Time.time;
					for (i=0;i<20;i++)
						S35_Play.handle_Line[i].SetActive(false);
					for (j=0;j<15;j++)
					{
						if(S35_Play.ActSw[j]==true)
							S35_Play.Js_PicAct_UI[j].Set_False(S35_Play.Pic[j]+1);
					}
					for (i=NowLine;i<S35_main.LineCnt;i++)
					{
						if(S35_main.SpinLine[i].LineId>=20 || S35_main.SpinLine[i].LineId<0){
							NowLine=i+1;
							if(NowLine>=S35_main.LineCnt)
							{
								NowLine=0;
								// Setting i to -1 restarts the scan at index 0 once invalid ids
								// run past the end; with a single invalid line, or at the end of a
								// second pass, the loop breaks instead of spinning forever.
								i=-1;
								if(S35_main.LineCnt==1 || Wrapped)
								{
									break;
								}
								Wrapped=true;
							}
							continue;
						}
						S35_Play.handle_Line[S35_main.SpinLine[i].LineId].SetActive(true);
						_Bit=1;
						// Bit j of Status marks cell j of the 15. For Status 5 (binary 101), cells
						// 0 and 2 are lit, provided ActSw allows them.
						for (j=0;j<15;j++)
						{
							if((S35_main.SpinLine[i].Status&_Bit)!=0 && S35_Play.ActSw[j]==true)
								S35_Play.Js_PicAct_UI[j].Set_True(S35_Play.Pic[j]+1);
							_Bit*=2;
						}
						NowLine=i+1;
						if(NowLine>=S35_main.LineCnt)
							NowLine=0;
						break;
					}
				}
				break;
			case 4:
				for (i=0;i<20;i++)
					S35_Play.handle_Line[i].SetActive(false);
				step=5;
				break;
		}
	}
}
