using Xunit;

public class ScoringTests
{
    /// <summary>Lays a window out in Pic order (cell = reel * 3 + row) and scores it on the first `lines` paylines.</summary>
    static bool Score(int[] window, int lines, int bet, int spintype = 1)
    {
        Game.Reset();
        window.CopyTo(S35_Play.Pic, 0);
        S35_main.UserLine = lines;
        S35_main.UserBet = bet;
        return S35_Tools.CheckLineCount(spintype);
    }

    [Fact]
    public void LineWithAWildInTheRun_PaysDoubleAndMarksItsCells()
    {
        // Middle row: cat, wild, cat, cat, A. The A ends the run at four.
        int[] window = { 4, 2, 5, 6, 10, 7, 8, 2, 9, 0, 2, 1, 3, 4, 6 };

        Assert.True(Score(window, lines: 1, bet: 2));

        Assert.Equal(1, S35_main.LineCnt);
        Assert.Equal(2 * 75 * 2, S35_main.SpinScore);
        Assert.Equal(300, S35_main.SpinLine[0].Score);
        Assert.Equal(0, S35_main.SpinLine[0].LineId);
        Assert.Equal((1 << 1) | (1 << 4) | (1 << 7) | (1 << 10), S35_main.SpinLine[0].Status);
        for (int cell = 0; cell < 15; cell++)
            Assert.Equal(cell is 1 or 4 or 7 or 10, S35_Play.ActSw[cell]);
    }

    [Fact]
    public void Wilds_DoubleALineOnlyOnce_AndAWildLedLinePaysTheWildRateUndoubled()
    {
        // Middle row: bird, wild, wild, bird, A. Two wilds still double the four birds only once.
        int[] twoWilds = { 4, 0, 5, 6, 10, 7, 8, 10, 9, 4, 0, 5, 6, 4, 7 };
        Assert.True(Score(twoWilds, lines: 1, bet: 1));
        Assert.Equal(125 * 2, S35_main.SpinScore);

        // Middle row: wild, wild, wild, bird, A. A run led by wilds counts wilds only.
        int[] wildLed = { 4, 10, 5, 6, 10, 7, 8, 10, 9, 4, 0, 5, 6, 4, 7 };
        Assert.True(Score(wildLed, lines: 1, bet: 1));
        Assert.Equal(200, S35_main.SpinScore);
        Assert.Equal((1 << 1) | (1 << 4) | (1 << 7), S35_main.SpinLine[0].Status);
    }

    [Fact]
    public void Scatters_PayOnTheWholeStake_AndOnlyClass2AcceptsThreeOrMore()
    {
        // Reels alternate codes 4-6 and 7-9, so no line pays; scatters (11) stand on reels 2 and 4.
        int[] two = { 4, 5, 6, 7, 8, 9, 4, 11, 6, 7, 8, 9, 4, 11, 6 };
        Assert.True(Score(two, lines: 20, bet: 1));
        Assert.Equal(1, S35_main.LineCnt);
        Assert.Equal(1 * 20 * 2, S35_main.SpinScore);
        Assert.Equal(0xffff, S35_main.SpinLine[0].LineId);
        Assert.True(S35_Play.ActSw[7] && S35_Play.ActSw[13]);

        int[] three = (int[])two.Clone();
        three[0] = 11;
        Assert.False(Score(three, lines: 20, bet: 1, spintype: 1));
        Assert.True(Score(three, lines: 20, bet: 1, spintype: 2));
        Assert.Equal(1 * 20 * 5, S35_main.SpinScore);
    }

    [Fact]
    public void EachFreeGame_PaysTheSumOfTheLinesItShows_AndAtLeastOneStake()
    {
        Game.Play();
        do S35_Tools.GET_GETSPIN(); while (S35_main.SpinType != 2);
        for (int game = 0; game < 15; game++)
        {
            int shown = 0;
            for (int i = 0; i < S35_main.BonusLineCnt[game]; i++) shown += S35_main.BonusLine[game, i].Score;
            Assert.Equal(shown, S35_main.BonusScore[game]);
            Assert.True(shown >= S35_main.UserLine * S35_main.UserBet);
        }
    }
}
