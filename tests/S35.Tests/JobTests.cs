/*
 * Each test drives the game the way the start program does, with taps, Escape and frames of game
 * time, and then checks the printed screen lines, PlayerPrefs, the log and the game's static
 * fields. Game.Boot or Game.Play comes first in every test and resets the statics, the prefs file
 * and the scene, so no test depends on another. A fixed seed makes each spin draw the same result
 * on every run. NO_ADS decides whether any ad is ready.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job, driven as the start program drives the game: taps, keys and frames.</summary>
public class JobTests
{
    /// <summary>
    /// This is the text AdmobAd.ShowInterstitialAd logs when it shows a loaded interstitial, so
    /// finding it in SceneRunner.Log proves that one was shown.
    /// </summary>
    const string Interstitial = "AdMob stand-in: interstitial shown and closed";

    [Fact]
    public void FirstStart_ShowsPrivacyThenLanguagePickerThenPlayScreen()
    {
        // "zh_TW.UTF-8" starts with "zh", so Application.systemLanguage reports Chinese. Boot
        // stores no prefs, so this is a first start ever.
        Game.Boot("zh_TW.UTF-8");
        Assert.True(Game.Shows("S35_LoadingBG"));
        // 1.5 s is 48 frames of 1/32 s each.
        Player.Wait(1.5f);
        Assert.False(Game.Shows("S35_LoadingBG"));
        Assert.True(Game.Shows("PrivacyUI(Clone)"));
        Assert.False(Game.Shows("S35_SelLanguageBG"));

        // Tap presses in one frame and lets go in the next. GetMouseButtonUp holds only in that
        // second frame, which is when PrivacyUI.Update reacts.
        Player.Tap("PrivacyUI_Bt_Agree");
        Player.Wait(0.1f);
        Assert.False(Game.Shows("PrivacyUI(Clone)"));
        Assert.True(PlayerPrefs.HasKey(Application.bundleIdentifier + "_PrivacyOK"));
        // A screen line reads "NAME [texture]", so one Contains checks the object and its texture
        // together.
        Assert.Contains("S35_SL_Bt_C [Textures/Slot3X5/Play/SelLanguage/SL_Bt_C_2]", Game.Screen);

        Player.Tap("S35_SL_Bt_Ok");
        Assert.False(Game.Shows("S35_SelLanguageBG"));
        Assert.Contains("S35_BtSpin [Textures/Slot3X5/Play/bt/CBtSpin1]", Game.Screen);
        Assert.Contains("S35_TxtCredit \"5,000\"", Game.Screen);
        Assert.True(AdmobAd.Instance().bannerShown);
        Assert.Contains(Interstitial, SceneRunner.Log);
        Player.Wait(0.5f);
        Assert.False(Application.hasQuit);
    }

    [Fact]
    public void Spin_DebitsTheStakeStopsOnTheDrawAndCountsTheWinIntoCredit()
    {
        Game.Play(seed: 1);
        Player.Tap("S35_BtSpin");
        // 4800 is the 5000 start credit minus a 200 stake, and it is already saved to PlayerPrefs
        // right after the tap.
        Assert.Equal(4800, PlayerPrefs.GetInt("UserCredit"));
        Assert.Equal(1, S35_main.SpinType);
        Assert.True(S35_main.LineCnt > 0, "seed 1 draws a win");
        int win = S35_main.SpinScore;

        Game.WaitUntil(() => S35_Play.PA_State != S35_Play.PA_SPIN, 10);
        // For example, cell 7 is reel 2, row 1: 7 % 3 = 1 and 7 / 3 = 2, so its sprite is 1 * 5 +
        // 2 = 7.
        for (int cell = 0; cell < 15; cell++)   // cell = reel * 3 + row; sprite = row * 5 + reel
            Assert.Equal(S35_Play.textures_Spin[S35_Play.Pic[cell]].name,
                S35_Play.handle_Spin[cell % 3 * 5 + cell / 3].GetComponent<Renderer>().material.mainTexture.name);
        // LineId counts from 0 while the line objects are numbered from 1.
        Assert.True(Game.Shows("S35_Line" + (S35_main.SpinLine[0].LineId + 1)));
        // Only top-level screen lines are unindented, so this counts the S35_PicAct objects at the
        // root.
        Assert.Equal(S35_Play.ActSw.Count(on => on), SceneRunner.Screen().Count(l => l.StartsWith("S35_PicAct")));
        Assert.Contains("S35_TxtWin \"" + win + "\"", Game.Screen);

        // The next two lines check that credit and the saved prefs hold the win by the time
        // PA_WAITLINE is reached.
        Game.WaitUntil(() => S35_Play.PA_State == S35_Play.PA_WAITLINE, 30);
        Assert.Equal(4800 + win, S35_main.UserCredit);
        Assert.Equal(4800 + win, PlayerPrefs.GetInt("UserCredit"));
    }

    [Fact]
    public void SpinPressedWhileTheReelsRun_StopsThemEarly()
    {
        Game.Play();
        Player.Tap("S35_BtSpin");
        // That is 8 frames into the spin before the second press.
        Player.Wait(0.25f);
        Player.Tap("S35_BtSpin");
        Player.Wait(1);   // left alone, the last reel stops about 4.7 s after the start
        Assert.NotEqual(S35_Play.PA_SPIN, S35_Play.PA_State);
        Assert.All(S35_Play.Spin_Sw, sw => Assert.Equal(0, sw));
    }

    [Fact]
    public void AutoSpin_ChainsSpinsUntilSwitchedOff()
    {
        Game.Play();
        Player.Tap("S35_BtAutoSpin");
        // The test uses wintype_cnt as a count of finished spins and waits for three of them.
        Game.WaitUntil(() => S35_Tools.wintype_cnt >= 3, 60);
        Player.Tap("S35_BtAutoSpin");
        Assert.False(S35_Play.AutoSpin_Sw);
        Game.WaitUntil(() => S35_Play.PA_State == S35_Play.PA_NULL, 30);
        int spins = S35_Tools.wintype_cnt;
        // If the count does not move for 5 s, no new spin started after auto spin was switched
        // off.
        Player.Wait(5);
        Assert.Equal(spins, S35_Tools.wintype_cnt);
    }

    [Fact]
    public void Bet_Cycles5To25_ButNotDuringASpin()
    {
        Game.Play();
        // This order shows the bet starts at 10, steps by 5 and wraps from 25 back to 5.
        foreach (int bet in new[] { 15, 20, 25, 5, 10 })
        {
            Player.Tap("S35_BtBet");
            Assert.Equal(bet, S35_main.UserBet);
        }
        Assert.Contains("S35_TxtBet \"10\"", Game.Screen);
        Player.Tap("S35_BtSpin");
        // A bet tap while the reels run must leave the bet at 10.
        Player.Tap("S35_BtBet");
        Assert.Equal(10, S35_main.UserBet);
    }

    [Fact]
    public void Lines_Cycle1To20AndShowTheChosenPaylines()
    {
        Game.Play();
        // The first tap already gives 1 line, so the count wraps around from its starting value.
        Player.Tap("S35_BtLine");
        Assert.Equal(1, S35_main.UserLine);
        Assert.Contains("S35_TxtLine \"1\"", Game.Screen);
        Assert.True(Game.Shows("S35_Line1"));
        Assert.False(Game.Shows("S35_Line2"));
        Player.Tap("S35_BtLine");
        Assert.True(Game.Shows("S35_Line2"));
        Assert.False(Game.Shows("S35_Line3"));
    }

    [Fact]
    public void Info_OpensThePayTableWithoutTheBannerAndClosesIt()
    {
        Game.Play();
        Player.Tap("S35_BtInfo");
        Assert.Contains("S35_InfoBG [Textures/Slot3X5/Play/info/InfoBG]", Game.Screen);
        Assert.True(Game.Shows("S35_BtInfoClose"));
        Assert.False(AdmobAd.Instance().bannerShown);
        Player.Tap("S35_BtInfoClose");
        Assert.False(Game.Shows("S35_InfoBG"));
        Assert.True(AdmobAd.Instance().bannerShown);
    }

    [Fact]
    public void FreeChips_WithAVideo_AskFirstThenAdd5000()
    {
        Game.Play();
        Player.Tap("S35_BtLobby");
        Assert.Contains("Get Free Chips？", Game.Screen);
        Assert.Contains("Msg_Btn_L_Text \"No\"", Game.Screen);
        // Advertisement.Show reports Finished at once. The short wait gives the game frames to pay
        // it out: 5000 + 5000 = 10000.
        Player.Tap("Msg_Btn_R");
        Player.Wait(0.1f);
        Assert.Equal(10000, PlayerPrefs.GetInt("UserCredit"));
        Assert.Contains("DMsg_Word4 \"Get Free Chips !\\n+ 5000 Points\"", Game.Screen);
        Assert.Contains("Msg_Btn_R_Text \"Ok\"", Game.Screen);
    }

    [Fact]
    public void FreeChips_WithoutAVideo_Add5000OnlyUnder5000()
    {
        // With NO_ADS set no video is ready. 4000 is under 5000, so the tap pays 5000 and credit
        // becomes 9000; a second tap at 9000 pays nothing.
        Game.Play(credit: 4000, ads: false);
        Player.Tap("S35_BtLobby");
        Assert.Equal(9000, PlayerPrefs.GetInt("UserCredit"));
        Assert.Contains("+ 5000 Points", Game.Screen);
        Player.Tap("Msg_Btn_R");
        Player.Tap("S35_BtLobby");
        Assert.Equal(9000, S35_main.UserCredit);
        Assert.Contains("No Ad Video", Game.Screen);
    }

    [Fact]
    public void Exit_NoClosesTheBox_YesShowsTheInterstitialAndQuitsWhenItCloses()
    {
        Game.Play();
        // KeyEscape makes GetKeyUp(Escape) true for one frame only.
        Player.KeyEscape();
        Assert.Contains("DMsg_Word4 \"Exit Game ?\"", Game.Screen);
        Player.Tap("Msg_Btn_L");
        Assert.False(Game.Shows("MessageBG(Clone)"));
        Player.Wait(0.5f);
        Assert.False(Application.hasQuit);

        // The log is cleared so that the next check sees only what this exit writes.
        SceneRunner.Log.Clear();
        Player.KeyEscape();
        // The interstitial raises InterstitialClosed at once, which sets
        // AdmobInfo.IsAdInterstitial to "offShow". The quit only happens in a later frame, so
        // hasQuit is still false right after the tap.
        Player.Tap("Msg_Btn_R");
        Assert.Contains(Interstitial, SceneRunner.Log);
        Assert.False(Application.hasQuit);
        Player.Wait(0.1f);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void Exit_WithNoInterstitialLoaded_QuitsAtOnce()
    {
        // Without fill InterstitialLoaded never fires and ShowInterstitialAd returns early, so the
        // same tap quits.
        Game.Play(ads: false);
        Player.KeyEscape();
        Player.Tap("Msg_Btn_R");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void FreeGames_Play15GamesShowingEachWinThenPayTheTotal()
    {
        Game.Play(seed: 57);
        Player.Tap("S35_BtSpin");
        Assert.Equal(2, S35_main.SpinType);
        Game.WaitUntil(() => S35_Play.FreeGame_Sw, 10);
        // The total is taken as soon as free games begin: the 4800 left after the stake, plus
        // UserWin, plus every bonus score.
        int total = 4800 + S35_main.UserWin + S35_main.BonusScore.Sum();
        Player.Wait(2.5f);
        Assert.True(Game.Shows("S35_FreeGameLBG"));
        Assert.True(Game.Shows("S35_FreeGameRBG"));
        // A bet tap during free games must be ignored.
        Player.Tap("S35_BtBet");
        Assert.Equal(10, S35_main.UserBet);

        Game.WaitUntil(() => S35_Play.FreeGame_Cnt == 1, 10);
        // After the first of 15 free games the counter shows 14.
        Assert.Contains("S35_TxtFreeGameTime \"14\"", Game.Screen);
        // Only a LineId below 20 has a matching S35_Line object to check.
        for (int i = 0; i < S35_main.LineCnt; i++)
            if (S35_main.SpinLine[i].LineId < 20) Assert.True(Game.Shows("S35_Line" + (S35_main.SpinLine[i].LineId + 1)));

        Game.WaitUntil(() => !S35_Play.FreeGame_Sw, 200);
        Assert.False(Game.Shows("S35_FreeGame(Clone)"));
        Assert.Equal(total, S35_main.UserCredit);
        Assert.Equal(total, PlayerPrefs.GetInt("UserCredit"));
    }

    [Theory]
    [InlineData(23333, 3, "S35_BoBoxWin(Clone)", "S35_TxtBoBoxWinCoin", "+")]
    [InlineData(22313, 5, "S35_BigWin(Clone)", "S35_TxtBigWinCoin", "")]
    public void BoBoxAndBigWin_ShowTheirCoinTextThenCountIntoCredit(int seed, int spinType, string animation, string coin, string sign)
    {
        Game.Play(seed: seed);
        Game.SpinUntil(spinType);
        // The expected credit is read while the spin is still running, before the win has been
        // counted in.
        int credit = S35_main.UserCredit + S35_main.SpinScore;
        Game.WaitUntil(() => Game.Shows(coin), 10);
        Assert.True(Game.Shows(animation));
        // Only the BoBoxWin coin text starts with "+".
        Assert.Contains(coin + " \"" + sign + S35_main.SpinScore + "\"", Game.Screen);
        Game.WaitUntil(() => S35_Play.PA_State == S35_Play.PA_WAITLINE, 30);
        Assert.False(Game.Shows(animation));
        Assert.Equal(credit, S35_main.UserCredit);
    }

    [Fact]
    public void JackpotTickers_RefreshAtMostOnceASecond()
    {
        Game.Play();
        // Each tuple holds a ticker's text handle, its lowest and highest value, and the step
        // every value is a multiple of.
        var tickers = new[] { (S35_Ani_TxtMajor.handle_Txt, 60000, 200000, 10000),
            (S35_Ani_TxtMinor.handle_Txt, 5000, 50000, 5000), (S35_Ani_TxtRandomJackpot.handle_Txt, 500000, 1500000, 100000) };
        var changes = new int[3];
        var last = System.Array.ConvertAll(tickers, t => t.Item1.GetComponent<TextMesh>().text);
        // 5 * 32 frames is 5 s of game time.
        for (int frame = 0; frame < 5 * 32; frame++)
        {
            SceneRunner.Frame();
            for (int t = 0; t < 3; t++)
            {
                var (handle, low, high, step) = tickers[t];
                string text = handle.GetComponent<TextMesh>().text;
                // The range checks start only after the first second, once the tickers have had a
                // chance to refresh.
                if (frame > 32) Assert.InRange(int.Parse(text), low, high);
                if (frame > 32) Assert.Equal(0, int.Parse(text) % step);
                if (text != last[t]) changes[t]++;
                last[t] = text;
            }
        }
        // Between 1 and 5 changes in 5 s means each ticker refreshed at least once and no more
        // than once a second.
        Assert.All(changes, n => Assert.InRange(n, 1, 5));
    }
}
