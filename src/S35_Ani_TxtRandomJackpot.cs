/*
 * Once per second of game time, replaces the text on the scene object named S35_TxtRandomJackpot
 * with a random amount from 500000 to 1500000, in steps of 100000.
 */
using UnityEngine;

[System.Serializable]
public class S35_Ani_TxtRandomJackpot : MonoBehaviour
{
    [System.NonSerialized]
    public static GameObject handle_Txt;

    [System.NonSerialized]
    public static float LastTickCount;

    public void Start()
    {
        handle_Txt = GameObject.Find("S35_TxtRandomJackpot");
        handle_Txt.SetActive(true);
        LastTickCount = Time.time;
    }

    public void Update()
    {
        // Time.time counts seconds, so the text changes at most once a second, and the first
        // change comes a second after Start.
        if (!(Time.time - LastTickCount >= 1f))
        {
            return;
        }
        LastTickCount = Time.time;
        ((TextMesh)handle_Txt.GetComponent(typeof(TextMesh))).text = (UnityEngine.Random.Range(5, 16) * 100000).ToString();
    }
}
