/*
 * Tests that drive the S35 game like a player and check its credit, bet and message-box rules.
 * Each test boots or plays the game through the Game helpers. It then taps, waits or feeds pointer
 * frames through Player, Input and SceneRunner, and asserts on static fields of S35_main, S35_Play
 * and Message, or on the text in Game.Screen.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: credit, bet, stake and the message boxes.</summary>
public class RuleTests
{
    [Fact]
    public void Restart_KeepsThePrivacyAnswerAndCredit_TopsUpUnder1000()
    {
        Game.Boot("zh_TW.UTF-8");
        Player.Wait(1);
        // The first run agrees to privacy, confirms the language and spins once, so the restart
        // below has a saved answer and a changed credit to keep.
        Player.Tap("PrivacyUI_Bt_Agree");
        Player.Wait(0.1f);
        Player.Tap("S35_SL_Bt_Ok");
        Player.Tap("S35_BtSpin");

        Game.Boot("zh_TW.UTF-8", restart: true);
        // The restart keeps the 4800 left after that single spin instead of resetting it to the
        // 5000 start.
        Assert.Equal(4800, S35_main.UserCredit);
        Player.Wait(1);
        Assert.False(Game.Shows("PrivacyUI(Clone)"));
        Assert.True(Game.Shows("S35_SelLanguageBG"));

        // A saved credit of 1000 is kept, while 999 falls under the threshold and is topped up to
        // 5000, which is also written back to PlayerPrefs.
        Game.Play(credit: 1000);
        Assert.Equal(1000, S35_main.UserCredit);
        Game.Play(credit: 999);
        Assert.Equal(5000, S35_main.UserCredit);
        Assert.Equal(5000, PlayerPrefs.GetInt("UserCredit"));
    }

    [Fact]
    public void BetLadderFrom100000_AndBetFallsBackTo25OnceCreditDropsUnder()
    {
        Game.Play(credit: 100000);
        // The ladder climbs to 500, then wraps to 5 and climbs again. The 100000 credit lets every
        // rung be reached, and the last tap leaves the bet at 50.
        foreach (int bet in new[] { 15, 20, 25, 50, 100, 250, 500, 5, 10, 15, 20, 25, 50 })
        {
            Player.Tap("S35_BtBet");
            Assert.Equal(bet, S35_main.UserBet);
        }
        Player.Tap("S35_BtSpin");
        // Waits up to 30 for the spin's play state to return to PA_NULL before the credit is read.
        Game.WaitUntil(() => S35_Play.PA_State == S35_Play.PA_NULL, 30);
        Assert.True(S35_main.UserCredit < 100000, "seed 1 does not win back the stake");
        // Once the credit drops under 100000, a bet of 50 is cut back to 25, and the bet text on
        // screen follows.
        Assert.Equal(25, S35_main.UserBet);
        Assert.Contains("S35_TxtBet \"25\"", Game.Screen);
    }

    [Fact]
    public void CreditUnderTheStake_ShowsInsufficientPointsAndSwitchesAutoSpinOff()
    {
        Game.Play();
        // 199 is just under the stake, so auto spin must refuse, stay off and take nothing.
        S35_main.UserCredit = 199;
        Player.Tap("S35_BtAutoSpin");
        Assert.Contains("DMsg_Word4 \"Insufficient points\"", Game.Screen);
        Assert.False(S35_Play.AutoSpin_Sw);
        Assert.Equal(0, S35_Play.Btn_BtAutoSpinStatus);
        Assert.Equal(S35_Play.PA_NULL, S35_Play.PA_State);
        Assert.Equal(199, S35_main.UserCredit);
    }

    [Fact]
    public void EachMessageType_ShowsItsParts()
    {
        string[] parts = { "DMsg_Word1", "DMsg_Word2", "DMsg_Word3", "DMsg_Word4", "DMsg_Sure", "DMsg_Cancel", "Msg_Btn_L", "Msg_Btn_R", "Msg_Btn_L_Text", "Msg_Btn_R_Text" };
        string[] threeLinesAndSure = { "DMsg_Word1", "DMsg_Word2", "DMsg_Word3", "DMsg_Sure" };
        string[] noAndYes = { "DMsg_Word4", "Msg_Btn_L", "Msg_Btn_R", "Msg_Btn_L_Text", "Msg_Btn_R_Text" };
        // Maps each message type to the parts it should show. Types missing from this map are not
        // checked.
        var shown = new System.Collections.Generic.Dictionary<int, string[]>
        {
            [1] = threeLinesAndSure, [2] = new[] { "DMsg_Word4", "DMsg_Sure" }, [3] = new[] { "DMsg_Word1", "DMsg_Word2", "DMsg_Word3" },
            [7] = threeLinesAndSure, [8] = threeLinesAndSure, [9] = new[] { "DMsg_Word4", "Msg_Btn_R", "Msg_Btn_R_Text" }, [10] = noAndYes, [11] = noAndYes,
        };
        Game.Play();
        foreach (var (type, expected) in shown)
        {
            // Clears the current box so the next LoadMessage is not held back by it.
            Message.UnShowMessage = false;
            Message.UnLoadMessage();
            Player.Wait(0.1f);
            Message.LoadMessage("one", "two", "three", type);
            // A part must be visible exactly when it is in the expected list for that type.
            foreach (var part in parts) Assert.True(System.Array.IndexOf(expected, part) >= 0 == Game.Shows(part), type + ": " + part);
        }
    }

    [Fact]
    public void ABoxLoadedWhileOneShows_WaitsInTheOneBackupSlot()
    {
        Game.Play();
        Message.LoadMessage("", "first", "", 9);
        Message.LoadMessage("", "second", "", 9);
        // The box appears only after a wait. The later load then shows the third text, and the
        // second one never appears.
        Assert.False(Game.Shows("MessageBG(Clone)"));
        Message.LoadMessage("", "third", "", 9);
        Player.Wait(0.1f);
        Assert.Contains("DMsg_Word4 \"third\"", Game.Screen);
        Assert.DoesNotContain("second", Game.Screen);
    }

    [Fact]
    public void Type7And8Boxes_LockOutOthers_Type7SureUnlocks_Type8SureQuits()
    {
        Game.Play();
        // A type 7 box stays up over a later type 9 box. Only its Sure button closes it and lets
        // routine boxes load again.
        Message.LoadMessage("a", "b", "c", 7);
        Message.LoadMessage("", "routine", "", 9);
        Player.Wait(0.1f);
        Assert.DoesNotContain("routine", Game.Screen);
        Player.Tap("DMsg_Sure");
        Assert.False(Game.Shows("MessageBG(Clone)"));
        Player.Wait(0.1f);
        Message.LoadMessage("", "routine", "", 9);
        Assert.Contains("routine", Game.Screen);

        // A type 8 box also holds off later boxes, and its Sure button quits the application.
        Message.LoadMessage("", "", "quit", 8);
        Message.LoadMessage("", "later", "", 9);
        Player.Wait(0.1f);
        Assert.Contains("DMsg_Word3 \"quit\"", Game.Screen);
        Assert.DoesNotContain("later", Game.Screen);
        Player.Tap("DMsg_Sure");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void AButton_ActsOnlyOnReleaseOverTheButtonPressed()
    {
        Game.Play();
        // The press starts on the button but is released over nothing, so dragging back and
        // releasing does not spin, and the credit stays 5000.
        PressLetGoOverNothingThenDragBackAndRelease("S35_BtSpin");
        Assert.Equal(5000, S35_main.UserCredit);

        Player.KeyEscape();
        PressLetGoOverNothingThenDragBackAndRelease("Msg_Btn_R");
        Assert.True(Game.Shows("MessageBG(Clone)"));
        // Pressing switches the button to its Msg_Btn2 texture. Sliding off and releasing restores
        // Msg_Btn1 and does nothing.
        Input.Point("Msg_Btn_R", true);
        SceneRunner.Frame();
        Assert.Contains("Msg_Btn_R [Textures/Message/Msg_Btn2]", Game.Screen);
        Input.Point("DMsg_Word4", true);
        SceneRunner.Frame();
        Input.Point("Msg_Btn_R", false);
        SceneRunner.Frame();
        Assert.Contains("Msg_Btn_R [Textures/Message/Msg_Btn1]", Game.Screen);
        Assert.False(Application.hasQuit);
    }

    static void PressLetGoOverNothingThenDragBackAndRelease(string button)
    {
        foreach (var (over, pressed) in new[] { (button, true), ("", false), ("", true), (button, true), (button, false) })
        {
            Input.Point(over, pressed);
            SceneRunner.Frame();
        }
    }

    [Fact]
    public async System.Threading.Tasks.Task LineCycle_WithNoLineThatHasASprite_DoesNotHang()
    {
        Game.Play();
        S35_main.LineCnt = 2;
        // Both winning lines get LineId 0xffff, the id a scatter win has. Setting step 3 and a
        // tick one second old makes the next frame advance the line cycle, and the frame then runs
        // on a task with a five-second limit.
        S35_main.SpinLine[0].LineId = S35_main.SpinLine[1].LineId = 0xffff;
        S35_Ani_Line.step = 3;
        S35_Ani_Line.LastTickCount = Time.time - 1;
        var frame = System.Threading.Tasks.Task.Run(SceneRunner.Frame);
        Assert.True(await System.Threading.Tasks.Task.WhenAny(frame, System.Threading.Tasks.Task.Delay(5000)) == frame, "the line cycle hangs");
    }
}
