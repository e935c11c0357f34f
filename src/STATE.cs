/*
 * Named integer codes for which screen is active and which step each multi-step flow is on.
 * IF_State holds the current screen, compared against the IF_* codes, while LoginFlow_A,
 * LobbyFlow_A, GBPFlow_A and SMSFlow_A hold steps matched against their prefixed codes.
 */
using UnityEngine;
using System;

[Serializable]
public class STATE : MonoBehaviour
{
 public static int IF_State;
 /// <summary>
 /// These codes are static but neither readonly nor const, so any code can reassign them; no named
 /// code is 0, so a state field still at its default 0 matches none of them.
 /// </summary>
 public static int IF_PRELOGIN = 1;
 public static int IF_LOBBY = 2;
 public static int IF_PLAY = 3;
 public static int IF_MOREGAME = 4;
 public static int IF_SETUP = 5;
 public static int IF_NEWMSG = 6;
 public static int IF_EARNPOINT = 7;
 public static int IF_GBUYPOINT = 8;
 public static int IF_SERVICE = 9;
 public static int IF_REWARD = 10;
 public static int IF_SBUY = 11;
 public static int IF_DAYCOIN = 12;
 public static int IF_RANK = 13;
 public static int GBPFlow_A;
 public static int GBP_GETFIRSTBUY = 1;
 public static int GBP_WAITGETFIRSTBUY = 2;
 public static int LoginFlow_A;
 public static int L_LOGIN = 1;
 public static int L_WAITLOGIN = 2;
 public static int L_GETFBLOGIN = 3;
 public static int L_WAITGETFBLOGIN = 4;
 public static int L_GETFBLOGINOK = 5;
 public static int L_WAITRELOGIN = 6;
 public static int LobbyFlow_A;
 public static int Lobby_WAITFBLOGINSHAREAUTH = 2;
 public static int Lobby_GETFBLOGIN = 3;
 public static int Lobby_WAITGETFBLOGIN = 4;
 public static int Lobby_GETFBLOGINOK = 5;
 public static int GoodFlow_A;
 public static int SMSFlow_A;
 public static int SMS_GETORDER = 1;
 public static int SMS_WAITORDER = 2;
 public static int SMS_GETRESULT = 3;
 public static int SMS_WAITRESULT = 4;
}
