/*
 * Draws slot-machine reel windows and scores them for a five-reel, three-row board held in shared
 * static arrays on S35_main and S35_Play. SetAllRoll_PicName must run first to turn the five
 * string strips into symbol indices in Roll_PicNameA. GetPic, GetPic2 and GetFreeGamePic then copy
 * three consecutive strip entries per reel into a 15-cell board indexed reel*3 + row.
 * CheckLineCount and CheckFreeGameLineCount walk the pay lines in LineData over that board, add
 * pays from LineBet_Rate, and record each win's cells, score and line id. GET_GETSPIN picks a spin
 * type at random, redraws boards until the scorer accepts one (for some types also until a score
 * condition holds), sets the win and keeps running totals shown on two debug text meshes.
 */
using System;
using UnityEngine;

[Serializable]
public class S35_Tools : MonoBehaviour
{
    /// <summary>
    /// Each of the five strips lists one reel's symbols by name, matching entries of roll_Type. A
    /// window is three neighbouring entries, wrapping from the last entry back to the first, so the
    /// order of entries decides which symbols can appear together on a reel.
    /// </summary>
    [NonSerialized] public static string[] roll_A1 = {"金字塔", "10", "眼", "權杖", "9", "A", "Q", "10", "權杖", "K", "貓", "J", "A", "10", "鳥", "貓", "K", "Q", "A", "法老", "J", "9", "眼", "Q", "A", "金字塔", "9", "J", "權杖", "貓", "鳥", "K"};
    [NonSerialized] public static string[] roll_A2 = {"10", "貓", "鳥", "權杖", "Q", "9", "眼", "K", "J", "鳥", "權杖", "10", "眼", "法老", "K", "A", "9", "J", "權杖", "貓", "金字塔", "10", "K", "Q", "J", "A", "貓", "10", "9", "眼", "Q", "J"};
    [NonSerialized] public static string[] roll_A3 = {"眼", "K", "A", "金字塔", "9", "10", "K", "眼", "權杖", "9", "鳥", "貓", "K", "10", "Q", "權杖", "A", "J", "9", "貓", "眼", "權杖", "J", "Q", "A", "法老", "貓", "J", "K", "Q", "10", "鳥"};
    [NonSerialized] public static string[] roll_A4 = {"眼", "Q", "法老", "金字塔", "K", "9", "Q", "權杖", "鳥", "A", "J", "10", "權杖", "Q", "K", "眼", "10", "9", "貓", "權杖", "Q", "A", "K", "貓", "J", "10", "A", "眼", "權杖", "鳥", "9", "J"};
    [NonSerialized] public static string[] roll_A5 = {"J", "金字塔", "9", "眼", "Q", "權杖", "K", "J", "貓", "Q", "權杖", "眼", "K", "鳥", "10", "A", "權杖", "9", "法老", "K", "貓", "10", "A", "眼", "J", "9", "鳥", "10", "權杖", "A", "Q", "貓"};
    /// <summary>
    /// A symbol's position here is its index everywhere else: in Roll_PicNameA, in the board arrays
    /// and as the row chosen in LineBet_Rate. The scorers treat index 10 as matching any lead
    /// symbol and count index 11 anywhere on the board, so reordering this array changes which
    /// names get those roles.
    /// </summary>
    [NonSerialized] public static string[] roll_Type = {"鳥", "眼", "貓", "權杖", "A", "K", "Q", "J", "10", "9", "法老", "金字塔"};
    /// <summary>
    /// Strip length; it bounds every random start and every wrap of a window index.
    /// </summary>
    [NonSerialized] public static int _rollnum = 32;
    /// <summary>
    /// Static field initializers run in textual order, so _rollnum already holds 32 here; declared
    /// above _rollnum this array would be sized with 0. Row r holds reel r's strip as symbol
    /// indices once SetAllRoll_PicName has run; until then every entry is 0.
    /// </summary>
    [NonSerialized] public static int[,] Roll_PicNameA = new int[5, _rollnum];
    /// <summary>
    /// One row per symbol index and one column per run length: column j-2 pays a run of j cells, so
    /// columns 0..3 cover runs of 2..5. Indices 4 to 9 only pay from three in a row, so their
    /// column 0 is never read by the line rules. Row 11 is read with the count of index-11 symbols
    /// on the whole board.
    /// </summary>
    [NonSerialized] public static int[][] LineBet_Rate = {new int[] {2, 25, 125, 1000}, new int[] {2, 25, 125, 1000}, new int[] {2, 10, 75, 300}, new int[] {2, 10, 75, 300}, new int[] {0, 5, 30, 150}, new int[] {0, 5, 30, 150}, new int[] {0, 5, 20, 125}, new int[] {0, 5, 20, 125}, new int[] {0, 5, 15, 100}, new int[] {0, 5, 15, 100}, new int[] {10, 200, 2500, 10000}, new int[] {2, 5, 20, 500}};
    /// <summary>
    /// Twenty pay lines, each naming one board cell per reel as reel*3 + row, so entry n lies in
    /// 3n..3n+2. For example {1, 4, 7, 10, 13} is the middle row of every reel, and {0, 4, 8, 10,
    /// 12} runs top, middle, bottom, middle, top. Only the first S35_main.UserLine lines are
    /// scored.
    /// </summary>
    [NonSerialized] public static int[][] LineData = {new int[] {1, 4, 7, 10, 13}, new int[] {0, 3, 6, 9, 12}, new int[] {2, 5, 8, 11, 14}, new int[] {0, 4, 8, 10, 12}, new int[] {2, 4, 6, 10, 14}, new int[] {1, 3, 7, 9, 13}, new int[] {1, 5, 7, 11, 13}, new int[] {0, 4, 6, 10, 12}, new int[] {2, 4, 8, 10, 14}, new int[] {1, 3, 6, 9, 13}, new int[] {1, 5, 8, 11, 13}, new int[] {2, 5, 7, 11, 14}, new int[] {0, 3, 7, 9, 12}, new int[] {2, 4, 7, 10, 14}, new int[] {0, 4, 7, 10, 12}, new int[] {0, 5, 6, 11, 12}, new int[] {2, 3, 8, 9, 14}, new int[] {1, 4, 6, 10, 13}, new int[] {1, 4, 8, 10, 13}, new int[] {2, 5, 6, 11, 14}};
    /// <summary>
    /// Net running total: GET_GETSPIN subtracts the total bet on each call and adds every amount it
    /// awards. These totals and counters only feed the debug text.
    /// </summary>
    [NonSerialized] public static int wintype;
    [NonSerialized] public static int wintype1;
    /// <summary>
    /// Only the free-game scores of type-2 spins are added here; the base-board score of such a
    /// spin goes into wintype alone.
    /// </summary>
    [NonSerialized] public static int wintype2;
    [NonSerialized] public static int wintype3;
    [NonSerialized] public static int wintype4;
    [NonSerialized] public static int wintype5;
    /// <summary>
    /// Raised once per GET_GETSPIN call, whatever spin type is drawn.
    /// </summary>
    [NonSerialized] public static int wintype_cnt;
    [NonSerialized] public static int wintype1_cnt;
    [NonSerialized] public static int wintype2_cnt;
    [NonSerialized] public static int wintype3_cnt;
    [NonSerialized] public static int wintype4_cnt;
    [NonSerialized] public static int wintype5_cnt;

    /// <summary>
    /// Linear search over the twelve names that returns the index of the first equal name. When the
    /// name is absent, the loop runs to its end and the result is 12. String == compares contents,
    /// not references.
    /// </summary>
    public static int Get_RollPicNum(string _PicName)
    {
        int i = 0;

        for (; i < 12; i++)
            if (roll_Type[i] == _PicName) break;
        return i;
    }

    /// <summary>
    /// Fills all five reels in one pass over the strip positions. Every later draw reads
    /// Roll_PicNameA, so this must run before GetPic, GetPic2 or GetFreeGamePic.
    /// </summary>
    public static void SetAllRoll_PicName()
    {
        int i = 0;

        for (; i < _rollnum; i++) {
            Roll_PicNameA[0, i] = Get_RollPicNum(roll_A1[i]);
            Roll_PicNameA[1, i] = Get_RollPicNum(roll_A2[i]);
            Roll_PicNameA[2, i] = Get_RollPicNum(roll_A3[i]);
            Roll_PicNameA[3, i] = Get_RollPicNum(roll_A4[i]);
            Roll_PicNameA[4, i] = Get_RollPicNum(roll_A5[i]);
        }
    }

    /// <summary>
    /// Fills the main board reel by reel. Each reel takes a random start in 0..31, since
    /// Random.Range with int bounds excludes the upper bound, plus the next two entries. Example:
    /// start 31 on reel 0 fills cells 0, 1 and 2 from strip positions 31, 0 and 1.
    /// </summary>
    public static void GetPic()
    {
        int i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.SpinPic[0] = (byte)Roll_PicNameA[0, i];

        // Wrapping to the strip start lets a window that begins at one of the last two positions
        // still read three entries.
        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[1] = (byte)Roll_PicNameA[0, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[2] = (byte)Roll_PicNameA[0, i];

        // Each reel gets its own fresh start, so the five windows are drawn independently of one
        // another.
        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.SpinPic[3] = (byte)Roll_PicNameA[1, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[4] = (byte)Roll_PicNameA[1, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[5] = (byte)Roll_PicNameA[1, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.SpinPic[6] = (byte)Roll_PicNameA[2, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[7] = (byte)Roll_PicNameA[2, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[8] = (byte)Roll_PicNameA[2, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.SpinPic[9] = (byte)Roll_PicNameA[3, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[10] = (byte)Roll_PicNameA[3, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[11] = (byte)Roll_PicNameA[3, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.SpinPic[12] = (byte)Roll_PicNameA[4, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[13] = (byte)Roll_PicNameA[4, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.SpinPic[14] = (byte)Roll_PicNameA[4, i];

        // The scorer reads S35_Play.Pic, not SpinPic, so this copy has to finish before
        // CheckLineCount runs.
        i = 0;
        for (; i < 15; i++)
            S35_Play.Pic[i] = S35_main.SpinPic[i];
    }

    /// <summary>
    /// Draws a board on which three different reels are placed so that index 11 shows in their
    /// window, while the other two reels are drawn as in GetPic.
    /// </summary>
    public static void GetPic2()
    {
        int i = 0;
        int j;
        int k;
        bool[] Lock = new bool[5];

        i = 0;
        for (; i < 5; i++)
            Lock[i] = false;

        // Rejection sampling picks three distinct reels. When the drawn reel is already locked,
        // i-- undoes the loop step, so the loop ends only after three different reels are marked.
        // Example: draws 2, 2, 4, 0 lock reels 2, 4 and 0.
        i = 0;
        for (; i < 3; i++) {
            j = UnityEngine.Random.Range(0, 5);
            if (Lock[j])
                i--;
            else
                Lock[j] = true;
        }

        i = 0;
        for (; i < 5; i++)
            if (Lock[i]) {
                // Finds the first strip position holding index 11; if the strip has none, j ends
                // at _rollnum.
                j = 0;
                for (; j < _rollnum; j++)
                    if (Roll_PicNameA[i, j] == 11) break;

                // Stepping back by k in 0..2 puts the index-11 entry in row k of the window.
                // Example: first 11 at position 0 with k = 2 gives j = -2, which wraps to 30, so
                // the window reads positions 30, 31 and 0 with index 11 in the bottom row.
                k = UnityEngine.Random.Range(0, 3);
                j -= k;
                if (j < 0) j += _rollnum;
                // Cells i*3 + 0, 1 and 2 are reel i's top, middle and bottom rows.
                S35_main.SpinPic[i * 3 + 0] = (byte)Roll_PicNameA[i, j];

                j++;
                if (j >= _rollnum) j = 0;
                S35_main.SpinPic[i * 3 + 1] = (byte)Roll_PicNameA[i, j];

                j++;
                if (j >= _rollnum) j = 0;
                S35_main.SpinPic[i * 3 + 2] = (byte)Roll_PicNameA[i, j];
            } else {
                // Unlocked reels use a plain random window, so they may still show index 11 by
                // chance. CheckLineCount(2) turns back boards that show more than five.
                j = UnityEngine.Random.Range(0, _rollnum);
                S35_main.SpinPic[i * 3 + 0] = (byte)Roll_PicNameA[i, j];

                j++;
                if (j >= _rollnum) j = 0;
                S35_main.SpinPic[i * 3 + 1] = (byte)Roll_PicNameA[i, j];

                j++;
                if (j >= _rollnum) j = 0;
                S35_main.SpinPic[i * 3 + 2] = (byte)Roll_PicNameA[i, j];
            }

        i = 0;
        for (; i < 15; i++)
            S35_Play.Pic[i] = S35_main.SpinPic[i];
    }

    /// <summary>
    /// Fills row j of S35_main.BonusPic the same way GetPic fills the main board. Unlike GetPic it
    /// leaves S35_Play.Pic alone, so drawing free games does not disturb the main board.
    /// </summary>
    public static void GetFreeGamePic(int j)
    {
        int i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.BonusPic[j, 0] = (byte)Roll_PicNameA[0, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 1] = (byte)Roll_PicNameA[0, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 2] = (byte)Roll_PicNameA[0, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.BonusPic[j, 3] = (byte)Roll_PicNameA[1, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 4] = (byte)Roll_PicNameA[1, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 5] = (byte)Roll_PicNameA[1, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.BonusPic[j, 6] = (byte)Roll_PicNameA[2, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 7] = (byte)Roll_PicNameA[2, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 8] = (byte)Roll_PicNameA[2, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.BonusPic[j, 9] = (byte)Roll_PicNameA[3, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 10] = (byte)Roll_PicNameA[3, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 11] = (byte)Roll_PicNameA[3, i];

        i = UnityEngine.Random.Range(0, _rollnum);
        S35_main.BonusPic[j, 12] = (byte)Roll_PicNameA[4, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 13] = (byte)Roll_PicNameA[4, i];

        i++;
        if (i >= _rollnum) i = 0;
        S35_main.BonusPic[j, 14] = (byte)Roll_PicNameA[4, i];
    }

    /// <summary>
    /// Scores the board in S35_Play.Pic and appends wins to S35_main.SpinLine from slot 0, adding
    /// each pay to SpinScore, raising LineCnt and marking winning cells in ActSw. It resets none of
    /// these, so the caller clears them before each try. It returns false when the board shows too
    /// many index-11 symbols for spintype, which makes GET_GETSPIN draw again.
    /// </summary>
    public static bool CheckLineCount(int spintype)
    {
        int[] tLine = null;
        int[] LineBet = null;
        int SameRate = 0;

        int j = 0;
        int w = 0;
        int k = 0;
        int kk = 0;
        int ll = 0;
        int mm = 0;
        int li = 0;
        int p1 = 0;
        int p2 = 0;
        int bit = 0;

        k = 0;
        // Each line is scored left to right from its reel-0 cell, and the lead symbol's index
        // picks one of three rules.
        for (; k < S35_main.UserLine; k++) {
            tLine = LineData[k];
            p1 = tLine[0];
            p2 = tLine[1];

            // Lead symbols 4 to 9: later cells extend the run while they equal the lead or hold
            // index 10, and the run pays only from three cells.
            if (S35_Play.Pic[tLine[0]] >= 4 &&
                S35_Play.Pic[tLine[0]] <= 9) {
                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_Play.Pic[p2] ==
                        S35_Play.Pic[tLine[0]] ||
                        S35_Play.Pic[tLine[kk]] == 10) {
                        // Any number of index-10 cells in the run sets the same factor of 2; it
                        // does not grow with more of them.
                        if (S35_Play.Pic[tLine[kk]] == 10) w = 2;
                        j++;
                    } else
                        break;
                }

                // Example: UserBet 1, lead 4 and cells lead, 10, lead, other give j = 3 and w = 2,
                // so the pay is 1 * LineBet_Rate[4][1] * 2 = 1 * 5 * 2 = 10.
                if (j >= 3) {
                    // Status is a bitmask of board cells in which bit n means cell n is part of
                    // the run. Only the first j cells of the line are added, and each line lists
                    // distinct cells, so the sums never carry into another bit.
                    S35_main.SpinLine[li].Status = 0;

                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit <<= p1;
                        S35_main.SpinLine[li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_Play.Pic[p1]];
                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate * w;

                    S35_main.SpinScore += mm;
                    S35_main.SpinLine[li].Score = mm;
                    S35_main.SpinLine[li].LineId = k;

                    bit = 1;
                    ll = 0;
                    // Copies the mask into the per-cell ActSw flags; flags already set by earlier
                    // lines stay set.
                    for (; ll < 15; ll++) {
                        if ((S35_main.SpinLine[li].Status & bit) != 0) S35_Play.ActSw[ll] = true;
                        bit <<= 1;
                    }

                    // li counts only paying lines, so SpinLine holds wins packed from slot 0, and
                    // LineId records which line each one came from.
                    S35_main.LineCnt++;
                    li++;
                }
            }
            else if (S35_Play.Pic[tLine[0]] == 10) {
                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_Play.Pic[p2] == S35_Play.Pic[p1]) j++;
                    else
                        break;
                }

                if (j >= 2) {
                    S35_main.SpinLine[li].Status = 0;
                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit = bit << p1;
                        S35_main.SpinLine[li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_Play.Pic[p1]];

                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate;

                    S35_main.SpinScore += mm;
                    S35_main.SpinLine[li].Score = mm;
                    S35_main.SpinLine[li].LineId = k;

                    bit = 1;
                    ll = 0;
                    for (; ll < 15; ll++) {
                        if ((S35_main.SpinLine[li].Status & bit) != 0) S35_Play.ActSw[ll] = true;
                        bit <<= 1;
                    }

                    S35_main.LineCnt++;
                    li++;
                }
            } else {
                // Index 11 as a lead scores no line; it is paid only through the board-wide count
                // below.
                if (S35_Play.Pic[tLine[0]] == 11) continue;

                // The remaining leads (indices 0 to 3) follow the first rule, including the
                // doubling by index 10, but already pay from two cells.
                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_Play.Pic[p2] == S35_Play.Pic[p1] || S35_Play.Pic[p2] == 10) {
                        if (S35_Play.Pic[p2] == 10) w = 2;
                        j++;
                    } else
                        break;
                }

                if (j >= 2) {
                    S35_main.SpinLine[li].Status = 0;

                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit = bit << p1;
                        S35_main.SpinLine[li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_Play.Pic[p1]];
                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate * w;

                    S35_main.SpinScore += mm;
                    S35_main.SpinLine[li].Score = mm;
                    S35_main.SpinLine[li].LineId = k;

                    bit = 1;
                    ll = 0;
                    for (; ll < 15; ll++) {
                        if ((S35_main.SpinLine[li].Status & bit) != 0) S35_Play.ActSw[ll] = true;
                        bit <<= 1;
                    }

                    S35_main.LineCnt++;
                    li++;
                }
            }
        }

        // After the lines, every index-11 cell anywhere on the board is counted and masked into
        // the next free SpinLine slot. That slot's Status is written even when the count is too
        // low to pay and LineCnt is not raised.
        j = 0;
        S35_main.SpinLine[li].Status = 0;
        k = 0;
        for (; k < 15; k++)
            if (S35_Play.Pic[k] == 11) {
                j++;
                bit = 1;
                bit = bit << k;
                S35_main.SpinLine[li].Status += bit;
            }

        // Spins other than type 2 must show at most two index-11 symbols. Type 2 may show up to
        // five, which also keeps j - 2 within the four table columns.
        if (spintype != 2 && j > 2)
            return false;
        else if (j > 5)
            return false;
        else {
            if (j >= 2) {
                LineBet = LineBet_Rate[11];
                SameRate = LineBet[j - 2];
                // This pay scales with the number of active lines as well as the bet. Example:
                // UserBet 2, UserLine 20 and three index-11 cells give 2 * 20 *
                // LineBet_Rate[11][1] = 2 * 20 * 5 = 200.
                mm = S35_main.UserBet * S35_main.UserLine * SameRate;

                S35_main.SpinScore += mm;
                S35_main.SpinLine[li].Score = mm;
                // 0xffff marks an entry that belongs to no pay line.
                S35_main.SpinLine[li].LineId = 0xffff;

                bit = 1;
                ll = 0;
                for (; ll < 15; ll++) {
                    if ((S35_main.SpinLine[li].Status & bit) != 0) S35_Play.ActSw[ll] = true;
                    bit <<= 1;
                }

                S35_main.LineCnt++;
                li++;
            }

            return true;
        }
    }

    /// <summary>
    /// Scores free game c from BonusPic row c into BonusLine row c, BonusScore[c] and
    /// BonusLineCnt[c], using the same three line rules and board-wide index-11 count as
    /// CheckLineCount. It does not touch ActSw. It returns false for any board with more than two
    /// index-11 symbols, whatever the spin type.
    /// </summary>
    public static bool CheckFreeGameLineCount(int c)
    {
        int[] tLine = null;
        int[] LineBet = null;
        int SameRate = 0;

        int j = 0;
        int w = 0;
        int k = 0;
        int kk = 0;
        int ll = 0;
        int mm = 0;
        int li = 0;
        int p1 = 0;
        int p2 = 0;
        int bit = 0;

        // Both totals are reset, so a redrawn game pays only the lines it shows.
        S35_main.BonusLineCnt[c] = 0;
        S35_main.BonusScore[c] = 0;

        k = 0;
        for (; k < S35_main.UserLine; k++) {
            tLine = LineData[k];
            p1 = tLine[0];
            p2 = tLine[1];

            if (S35_main.BonusPic[c, tLine[0]] >= 4 &&
                S35_main.BonusPic[c, tLine[0]] <= 9) {
                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_main.BonusPic[c, p2] ==
                        S35_main.BonusPic[c, tLine[0]] ||
                        S35_main.BonusPic[c, tLine[kk]] == 10) {
                        if (S35_main.BonusPic[c,
                            tLine[kk]] == 10) w = 2;
                        j++;
                    } else
                        break;
                }

                if (j >= 3) {
                    S35_main.BonusLine[c, li].Status = 0;

                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit <<= p1;
                        S35_main.BonusLine[c, li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_main.BonusPic[c, p1]];
                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate * w;

                    S35_main.BonusScore[c] += mm;
                    S35_main.BonusLine[c, li].Score = mm;
                    S35_main.BonusLine[c, li].LineId = k;

                    S35_main.BonusLineCnt[c]++;
                    li++;
                }
            }
            else if (S35_main.BonusPic[c, tLine[0]] == 10) {
                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_main.BonusPic[c, p2] ==
                        S35_main.BonusPic[c, p1]) j++;
                    else
                        break;
                }
                if (j >= 2) {
                    S35_main.BonusLine[c, li].Status = 0;
                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit = bit << p1;
                        S35_main.BonusLine[c, li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_main.BonusPic[c, p1]];

                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate;

                    S35_main.BonusScore[c] += mm;
                    S35_main.BonusLine[c, li].Score = mm;
                    S35_main.BonusLine[c, li].LineId = k;

                    S35_main.BonusLineCnt[c]++;
                    li++;
                }
            } else {
                if (S35_main.BonusPic[c, tLine[0]] == 11) continue;

                j = 1;
                w = 1;
                kk = 1;
                for (; kk < 5; kk++) {
                    p1 = tLine[0];
                    p2 = tLine[kk];
                    if (S35_main.BonusPic[c, p2] ==
                        S35_main.BonusPic[c, p1] || S35_main.BonusPic[c, p2] == 10) {
                        if (S35_main.BonusPic[c, p2] == 10) w = 2;
                        j++;
                    } else
                        break;
                }

                if (j >= 2) {
                    S35_main.BonusLine[c, li].Status = 0;

                    ll = 0;
                    for (; ll < j; ll++) {
                        p1 = tLine[ll];
                        bit = 1;
                        bit = bit << p1;
                        S35_main.BonusLine[c, li].Status += bit;
                    }

                    p1 = tLine[0];
                    LineBet = LineBet_Rate[S35_main.BonusPic[c, p1]];
                    SameRate = LineBet[j - 2];
                    mm = S35_main.UserBet * SameRate * w;

                    S35_main.BonusScore[c] += mm;
                    S35_main.BonusLine[c, li].Score = mm;
                    S35_main.BonusLine[c, li].LineId = k;

                    S35_main.BonusLineCnt[c]++;
                    li++;
                }
            }
        }

        j = 0;
        S35_main.BonusLine[c, li].Status = 0;
        k = 0;
        for (; k < 15; k++)
            if (S35_main.BonusPic[c, k] == 11) {
                j++;
                bit = 1;
                bit = bit << k;
                S35_main.BonusLine[c, li].Status += bit;
            }

        // Boards with three or more index-11 symbols are rejected here, so j - 2 below is 0 and
        // only column 0 of row 11 is read.
        if (j > 2)
            return false;
        else {
            if (j >= 2) {
                LineBet = LineBet_Rate[11];
                SameRate = LineBet[j - 2];
                mm = S35_main.UserBet * S35_main.UserLine * SameRate;

                S35_main.BonusScore[c] += mm;
                S35_main.BonusLine[c, li].Score = mm;
                S35_main.BonusLine[c, li].LineId = 0xffff;

                S35_main.BonusLineCnt[c]++;
                li++;
            }

            return true;
        }
    }

    /// <summary>
    /// Runs one paid spin. It charges the bet to the running total, draws a spin type, produces a
    /// board the scorer accepts, sets the win and refreshes the debug text. Its only return
    /// statement returns true.
    /// </summary>
    public static bool GET_GETSPIN()
    {
        int x;
        int k;

        // The total bet is lines times bet per line; for example, 20 lines at 5 each lower wintype
        // by 100.
        wintype -= S35_main.UserLine * S35_main.UserBet;

        // x lies in 0..29999, so types 5, 4, 3, 2 and 1 come out with chances of 2, 2, 26, 160 and
        // 29810 in 30000.
        x = UnityEngine.Random.Range(0, 30000);

        if (x < 2)
            S35_main.SpinType = 5;
        else if (x < 4)
            S35_main.SpinType = 4;
        else if (x < 30)
            S35_main.SpinType = 3;
        else if (x < 190)
            S35_main.SpinType = 2;
        else
            S35_main.SpinType = 1;

        Debug.Log("SpinType=" + S35_main.SpinType);

        wintype_cnt++;
        switch (S35_main.SpinType) {
            case 1:
                // Draws are retried until CheckLineCount accepts one, so a type-1 board never
                // shows three or more index-11 symbols. Each retry must clear the win state first
                // because CheckLineCount only adds to it.
                for (;;) {
                    S35_main.LineCnt = 0;
                    S35_main.SpinScore = 0;
                    k = 0;
                    for (; k < 15; k++) S35_Play.ActSw[k] = false;

                    GetPic();

                    if (!CheckLineCount(1))
                        continue;
                    else
                        break;
                }
                Debug.Log("S35_main.LineCnt=" + S35_main.LineCnt);
                // The line and index-11 pays found on the accepted board become the player's win.
                S35_main.UserWin = S35_main.SpinScore;
                Debug.Log("SpinScore=" + S35_main.SpinScore);
                wintype += S35_main.SpinScore;
                wintype1 += S35_main.SpinScore;
                wintype1_cnt++;

                break;
            case 2:
                for (;;) {
                    S35_main.LineCnt = 0;
                    S35_main.SpinScore = 0;
                    k = 0;
                    for (; k < 15; k++) S35_Play.ActSw[k] = false;

                    k = 0;
                    for (; k < 15; k++)
                        S35_main.BonusScore[k] = 0;

                    // GetPic2 places index 11 on three reels, and CheckLineCount(2) accepts boards
                    // with up to five of them.
                    GetPic2();

                    if (!CheckLineCount(2))
                        continue;
                    else
                        break;
                }
                wintype += S35_main.SpinScore;
                wintype2_cnt++;

                // Fifteen free games are drawn. Each is redrawn until it has at most two index-11
                // symbols and scores at least the total bet. Example: with 20 lines at 1 each,
                // every BonusScore[k] ends at 20 or more.
                for (k = 0; k < 15; k++) {
                    for (;;) {
                        GetFreeGamePic(k);
                        if (!CheckFreeGameLineCount(k))
                            continue;
                        else {
                            if (S35_main.BonusScore[k] < S35_main.UserLine * S35_main.UserBet)
                                continue;
                            else
                                break;
                        }
                    }
                    // The base-board SpinScore was already added to wintype above; wintype2
                    // receives only these free-game amounts.
                    wintype += S35_main.BonusScore[k];
                    wintype2 += S35_main.BonusScore[k];
                }
                
                break;
            case 3:
                // Types 3 to 5 first look for a board with no pay at all, including no index-11
                // pay, so LineCnt stays 0 and no cell is marked. The amount drawn afterwards
                // replaces the zero score.
                for (;;) {
                    S35_main.LineCnt = 0;
                    S35_main.SpinScore = 0;
                    k = 0;
                    for (; k < 15; k++) S35_Play.ActSw[k] = false;

                    GetPic();

                    if (!CheckLineCount(3))
                        continue;
                    else {
                        if (S35_main.SpinScore > 0)
                            continue;
                        else
                            break;
                    }
                }
                // k lies in 0..1799. The buckets grow by ten values each, from 10 values for
                // 50000, then 20, 30 and so on, while 450..1799 (1350 values, 75 percent) gives
                // 5000.
                k = UnityEngine.Random.Range(0, 1800);
                if (k < 10) S35_main.SpinScore = 50000;
                else if (k < 30) S35_main.SpinScore = 45000;
                else if (k < 60) S35_main.SpinScore = 40000;
                else if (k < 100) S35_main.SpinScore = 35000;
                else if (k < 150) S35_main.SpinScore = 30000;
                else if (k < 210) S35_main.SpinScore = 25000;
                else if (k < 280) S35_main.SpinScore = 20000;
                else if (k < 360) S35_main.SpinScore = 15000;
                else if (k < 450) S35_main.SpinScore = 10000;
                else if (k < 1800) S35_main.SpinScore = 5000;

                Debug.Log("S35_main.LineCnt=" + S35_main.LineCnt);
                S35_main.UserWin = S35_main.SpinScore;
                Debug.Log("SpinScore=" + S35_main.SpinScore);
                wintype += S35_main.SpinScore;
                wintype3 += S35_main.SpinScore;
                wintype3_cnt++;

                break;
            case 4:
                for (;;) {
                    S35_main.LineCnt = 0;
                    S35_main.SpinScore = 0;
                    k = 0;
                    for (; k < 15; k++) S35_Play.ActSw[k] = false;

                    GetPic();

                    if (!CheckLineCount(4))
                        continue;
                    else {
                        if (S35_main.SpinScore > 0)
                            continue;
                        else
                            break;
                    }
                }
                // k lies in 0..4199, with the same buckets of 10, 20, 30 up to 140 values from
                // 200000 downwards. The range 1050..4199 (3150 values, 75 percent) gives 60000.
                k = UnityEngine.Random.Range(0, 4200);
                if (k < 10) S35_main.SpinScore = 200000;
                else if (k < 30) S35_main.SpinScore = 190000;
                else if (k < 60) S35_main.SpinScore = 180000;
                else if (k < 100) S35_main.SpinScore = 170000;
                else if (k < 150) S35_main.SpinScore = 160000;
                else if (k < 210) S35_main.SpinScore = 150000;
                else if (k < 280) S35_main.SpinScore = 140000;
                else if (k < 360) S35_main.SpinScore = 130000;
                else if (k < 450) S35_main.SpinScore = 120000;
                else if (k < 550) S35_main.SpinScore = 110000;
                else if (k < 660) S35_main.SpinScore = 100000;
                else if (k < 780) S35_main.SpinScore = 90000;
                else if (k < 910) S35_main.SpinScore = 80000;
                else if (k < 1050) S35_main.SpinScore = 70000;
                else if (k < 4200) S35_main.SpinScore = 60000;

                Debug.Log("S35_main.LineCnt=" + S35_main.LineCnt);
                S35_main.UserWin = S35_main.SpinScore;
                Debug.Log("SpinScore=" + S35_main.SpinScore);
                wintype += S35_main.SpinScore;
                wintype4 += S35_main.SpinScore;
                wintype4_cnt++;

                break;
            case 5:
                for (;;) {
                    S35_main.LineCnt = 0;
                    S35_main.SpinScore = 0;
                    k = 0;
                    for (; k < 15; k++) S35_Play.ActSw[k] = false;

                    GetPic();

                    if (!CheckLineCount(5))
                        continue;
                    else {
                        if (S35_main.SpinScore > 0)
                            continue;
                        else
                            break;
                    }
                }
                // k lies in 0..2199, with buckets of 10 up to 100 values from 1500000 downwards.
                // The range 550..2199 (1650 values, 75 percent) gives 500000.
                k = UnityEngine.Random.Range(0, 2200);
                if (k < 10) S35_main.SpinScore = 1500000;
                else if (k < 30) S35_main.SpinScore = 1400000;
                else if (k < 60) S35_main.SpinScore = 1300000;
                else if (k < 100) S35_main.SpinScore = 1200000;
                else if (k < 150) S35_main.SpinScore = 1100000;
                else if (k < 210) S35_main.SpinScore = 1000000;
                else if (k < 280) S35_main.SpinScore = 900000;
                else if (k < 360) S35_main.SpinScore = 800000;
                else if (k < 450) S35_main.SpinScore = 700000;
                else if (k < 550) S35_main.SpinScore = 600000;
                else if (k < 2200) S35_main.SpinScore = 500000;


                Debug.Log("S35_main.LineCnt=" + S35_main.LineCnt);
                // As in types 3 and 4, UserWin takes the drawn amount while the board itself shows
                // no winning line.
                S35_main.UserWin = S35_main.SpinScore;
                Debug.Log("SpinScore=" + S35_main.SpinScore);
                wintype += S35_main.SpinScore;
                wintype5 += S35_main.SpinScore;
                wintype5_cnt++;

                break;
        }

        // The two debug meshes show per-type sums (T) and counts (C). The last field of each is
        // the overall net total and the number of calls.
        S35_Play.handle_TxtDebug.GetComponent<TextMesh>().text = "T5:" + wintype5 + "  T4:" + wintype4 + "  T3:" + wintype3 + "  T2:" + wintype2 + "  T1:" + wintype1 + "  T:" + wintype;
        S35_Play.handle_TxtDebug1.GetComponent<TextMesh>().text = "C5:" + wintype5_cnt + "  C4:" + wintype4_cnt + "  C3:" + wintype3_cnt + "  C2:" + wintype2_cnt + "  C1:" + wintype1_cnt + "  C:" + wintype_cnt;
        return true;
    }
}
