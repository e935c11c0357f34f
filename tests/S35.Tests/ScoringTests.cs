using Xunit;

public class ScoringTests
{
    /// <summary>Lays a window out in Pic order (cell = reel * 3 + row) and scores it on the first `lines` paylines.</summary>
    static bool Score(int[] window, int lines, int bet, int spintype = 1)
    {
        Game.Reset();
        S35_Tools.SetAllRoll_PicName();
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
}
