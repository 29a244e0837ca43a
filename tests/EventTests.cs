/*
 * Runs GameForm.DrawEvent on the stub Graphics, then checks the recorded draw lines and the static
 * animation counters that each call advances. Tests must run one at a time because every test
 * reads and writes the same static fields.
 */
using System.Linq;
using bririlin.unity.ui;
using form;
using Xunit;

// GameForm's state is static and shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EventTests {

    /// <summary>
    /// Fields that are not reset here, such as RyokoIndex and RyokoZyuminMax, keep whatever an
    /// earlier test set.
    /// </summary>
    public EventTests() {
        GameForm.EventTime = 0;
        GameForm.EventGraphAnime = new int[3];
        GameForm.EventJumpY = 0;
        GameForm.EventJumpPower = -40;
        GameForm.KeyAnimeT = 0;
    }

    private static Graphics Draw(int tGraph, int mode) {
        Graphics g = new Graphics();
        GameForm.EventGraphMode = mode;
        GameForm.DrawEvent(g, 0, 0x46, tGraph);
        return g;
    }

    // x, y, w, h of a line "name x,y wxh from sx,sy".
    private static int[] Rect(string line) {
        string[] parts = line.Split(' ');
        return parts[1].Split(',').Concat(parts[2].Split('x')).Select(int.Parse).ToArray();
    }

    [Fact]
    public void Frame_DrawsPanelThenSceneInsideItsClip() {
        Graphics g = Draw(0, 0);
        // The panel comes first and is not clipped: it is drawn at (0, 0x46 = 70) with size
        // 180x80.
        Assert.Equal("event0 0,70 180x80 from 0,0", g.Drawn[0]);
        Assert.True(g.Drawn.Count > 10);
        // Each later line must lie within the panel inset by one pixel: x from 1 to 179 and y from
        // 71 to 149.
        foreach (int[] r in g.Drawn.Skip(1).Select(Rect)) {
            Assert.True(r[0] >= 1 && r[1] >= 71 && r[0] + r[2] <= 179 && r[1] + r[3] <= 149, string.Join(",", r));
        }
    }

    [Fact]
    public void Rise_NegativeTakesFirstEntry_TenTakesIndex3_PastTheEndTheLast() {
        int[] rise = GameForm.TEv[0];
        GameForm.EventGraphAnime = new int[] { -1, 10, 1000 };
        Graphics g = Draw(0, 0);
        // The last three lines are the rising figures, each with a top of 99 plus its sink from
        // TEv row 0.
        int[] tops = g.Drawn.Skip(g.Drawn.Count - 3).Select(line => Rect(line)[1]).ToArray();
        Assert.Equal(new int[] { 99 + rise[0], 99 + rise[3], 99 + rise[rise.Length - 1] }, tops);
        // Every draw adds one to each counter, so -1 becomes 0.
        Assert.Equal(new int[] { 0, 11, 1001 }, GameForm.EventGraphAnime);
    }

    [Fact]
    public void Jump_FallsBackToRestThenStartsAgain() {
        Draw(0, 1);
        Assert.Equal(-40, GameForm.EventJumpY);
        Draw(0, 1);
        // On the next frame the jump climbs on from -40 to -77 before it falls back.
        Assert.Equal(-77, GameForm.EventJumpY);
        while (GameForm.EventJumpY < 0) {
            Draw(0, 1);
            // The loop fails if the fall has not ended within 100 frames.
            Assert.True(GameForm.EventTime < 100);
        }
        Assert.Equal(0, GameForm.EventJumpY);
        Draw(0, 1);
        Assert.Equal(-40, GameForm.EventJumpY);
    }

    [Fact]
    public void Building_PreviewCutToItsPanel_CrowdWhole_FireworksOnlyEarly() {
        // EventTime 55 shows fireworks. The next draw advances the time past the point where they
        // show.
        GameForm.EventTime = 0x37;
        Graphics g = Draw(6, 2);
        int[] bill = Rect(g.Drawn.Single(line => line.StartsWith("bill ")));
        Assert.True(bill[0] >= 52 && bill[1] >= 75 && bill[0] + bill[2] <= 128 && bill[1] + bill[3] <= 144);
        // The four cheering figures are drawn whole at 16x32, not cut by the clip.
        Assert.Equal(4, g.Drawn.Count(line => line.StartsWith("yorokobi ") && line.Contains(" 16x32 ")));
        Assert.Contains(g.Drawn, line => line.StartsWith("hanabi "));
        g = Draw(6, 2);
        Assert.DoesNotContain(g.Drawn, line => line.StartsWith("hanabi "));
    }

    [Fact]
    public void Travellers_AsManyAsTheTripHas() {
        GameForm.RyokoZyuminMax = new int[] { 3, 2 };
        GameForm.RyokoZyuminPoint = new int[][] { new int[] { 0, 1, 2 }, new int[] { 2, 1 } };
        GameForm.RyokoIndex = 1;
        Graphics g = Draw(0, 4);
        Assert.Equal(2, g.Drawn.Count(line => line.StartsWith("human ")));
    }
}
