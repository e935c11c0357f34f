/*
 * LoadBigWin instantiates the big-win prefab from Resources and records the coin amount. The new
 * instance's Start then finds the prefab's named parts, writes the amount into its TextMesh, and
 * keeps static handles so that UnLoadBigWin can destroy the root. The static Sw flag makes a
 * repeated load or unload do nothing until the opposite call has run.
 */
using UnityEngine;

[System.Serializable]
public class S35_Ani_BigWin:MonoBehaviour
{
	[System.NonSerialized]
	public static bool Sw=false;
	[System.NonSerialized]
	public static int BigWinCoin;
	
	[System.NonSerialized]
	public static GameObject handle_BigWin;
	[System.NonSerialized]
	public static GameObject handle_BigWin_P1;
	[System.NonSerialized]
	public static GameObject handle_BigWin_P2;
	[System.NonSerialized]
	public static GameObject handle_TxtBigWinCoin;

	public static void LoadBigWin(int _Coin)
	{
		if(Sw==true)
			return;
		Resources.UnloadUnusedAssets();
		Instantiate(Resources.Load("Prefabs/Slot3X5/S35_BigWin"));
		// Start on the new instance runs later, before its first Update, so setting the amount
		// after Instantiate still reaches the text.
		BigWinCoin=_Coin;
		Sw=true;
	}

	public static void UnLoadBigWin()
	{
		if(Sw==false)
			return;
		Destroy(handle_BigWin);
		Resources.UnloadUnusedAssets();
		Sw=false;
	}
	
	public void Start()
	{	
		handle_BigWin_P1=GameObject.Find("S35_BigWin_P1");
		handle_BigWin_P1.SetActive(false);
		handle_BigWin_P2=GameObject.Find("S35_BigWin_P2");
		handle_BigWin_P2.SetActive(false);
		handle_TxtBigWinCoin=GameObject.Find("S35_TxtBigWinCoin");
		(handle_TxtBigWinCoin.GetComponent(typeof(TextMesh))as TextMesh).text=""+BigWinCoin;
		handle_TxtBigWinCoin.SetActive(false);
		handle_BigWin=GameObject.Find("S35_BigWin(Clone)");
		handle_BigWin.SetActive(false);
		handle_BigWin_P1.SetActive(true);
		handle_BigWin_P2.SetActive(true);
		handle_TxtBigWinCoin.SetActive(true);
		handle_BigWin.SetActive(true);
	}
	
	public void Update()
	{

	}
}
