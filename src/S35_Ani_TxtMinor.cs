	
/// <summary>
/// Start finds and activates the S35_TxtMinor object; then, about once a second, Update writes into
/// its TextMesh a random multiple of 5000 from 5000 to 50000, since int Random.Range excludes 11.
/// Handle and timer are static, shared by all instances.
/// </summary>
[System.Serializable]
public class S35_Ani_TxtMinor : UnityEngine.MonoBehaviour 
{
	
	[System.NonSerialized]
	public static UnityEngine.GameObject handle_Txt;
	
	[System.NonSerialized]
	public static  float LastTickCount ;
	
	public virtual void Start()
	{
		//핸들
		handle_Txt = UnityEngine.GameObject.Find( "S35_TxtMinor" );
		handle_Txt.SetActive( true );
		
		LastTickCount = UnityEngine.Time.time;
	}
	
	
	public virtual void Update()
	{
		if( ( UnityEngine.Time.time - LastTickCount ) >= 1 )
		{
			LastTickCount = UnityEngine.Time.time;
			
			( ( UnityEngine.TextMesh )handle_Txt.GetComponent( typeof( UnityEngine.TextMesh )) ).text = ( UnityEngine.Random.Range( 1 , 11 ) * 5000 ).ToString();
		}
	}
	
}
