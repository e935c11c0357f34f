/*
 * Plain data records for player accounts, server lists, dice rolls, login replies, game-server
 * entries, bet counters, line results and slot replies. The types hold data only and have no
 * methods.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Serializable with sequential layout, like every struct here, so fields keep their declaration
/// order when marshalled; reordering or inserting fields changes that layout.
/// </summary>
[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct MEMBER
{
 /// <summary>
 /// Most counts and identifiers here are double, so code that reads them as whole numbers has to
 /// convert them.
 /// </summary>
 public double M_Sn;
 public string Id;
 public string NikeName;
 public double SerialNo;
 public int Star;
 public int Sex;
 public double QCoin;
 public double Lv;
 public double LvScore;
 public double Total;
 public double Win;
 public double Lose;
 public double ACoins;
 public double NowServer;
 public double NowState;
 public double NowDesk;
 public double NowChair;
 public double Character;
 public double Stop;
 public string M_Url;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct GETSERLIST
{
 public int Serial;
 public string Name;
 public int Group;
 public int SId;
 public int GType;
 public int Desk;
 public int MaxUser;
 public int Exp;
 public int Rate;
 public int LowQCoins;
 public int HighQCoins;
 public int LimitLv;
 public string IP;
 public int UserPort;
 public int GSState;
 public int NowUser;
 public int JP;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct DICESTRUCT
{
 public int Dice1;
 public int Dice2;
 public int Dice3;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct LoginRet_Struct
{
 public int Ret;
 public int M_Sn;
 public string G_ID;
 public string Q_CODE;
 public string Mode;
 public string Verifycode;
 public string Message;
 public int IsOKSw;
 public string ActName;
 public string ShareCode;
 public int Money;
 public int Register;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct NewServer_Struct
{
 public int GS_Num;
 public string GS_Name;
 public string GS_IP;
 public int GS_PortForUser;
 public int GS_PortForLS;
 public int GS_IsOpen;
 public int GS_Serial;
 public int GS_CState;
 public int GS_GSState;
 public int GS_NowUser;
 public int GS_MaxUser;
 public int GS_JP1;
 public int GS_JP2;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct BETSCOUNTERSTRUCT
{
 /// <summary>
 /// Scene object for this counter; the remaining fields match SENDBETSCOUNTERSTRUCT in the same
 /// order, and that struct carries the same values without the GameObject.
 /// </summary>
 public GameObject handle;
 public int type;
 public int from;
 public int Counter;

 public int x;
 public int y;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct SENDBETSCOUNTERSTRUCT
{
 /// <summary>
 /// The same five ints as BETSCOUNTERSTRUCT without its handle; the two field lists have to stay in
 /// step.
 /// </summary>
 public int type;
 public int from;
 public int Counter;
 public int x;
 public int y;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct LINEDATA
{
 public int Score;
 public int LineId;
 public int Status;
}

[Serializable]
[StructLayoutAttribute(LayoutKind.Sequential)]
public struct SLOTBACK
{
 public int Ma_Num;
 public int Cnt;
 public int ChangeRate;
 public int SlotType;
 public string UserId;
 public int QCoin;
}
