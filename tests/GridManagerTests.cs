/*
 * Tests how the grid clears rows and how the game clock runs, using the Play helpers to load a
 * scene, place objects, press keys and step frames against the static GridManager state. The first
 * test fills rows 9 and 10 around known gaps, drops a piece and checks which row empties. The
 * second test checks that game over and pause stop the timer and that Reset clears the board and
 * flags and lets the clock run again.
 */
using UnityEngine;
using Xunit;

public class GridManagerTests : Play
{
    [Fact]
    public void LandingPieceClearsTheFullRowAndLeavesTheShortOne()
    {
        Load("Tutorial 0");
        Spawner spawner = Scenes.Stage();
        // Only the first group and first block have weight, so the piece that spawns is always the
        // same.
        spawner.groupsWeight = new[] { 1, 0, 0, 0, 0, 0, 0 };
        spawner.blocksWeight = new[] { 1, 0, 0, 0, 0 };
        Steps(2, Host.Frame);
        // Columns 0 and 1 of row 9 hold special tiles, which the test expects to stay in their
        // cells when the row clears.
        Transform solo = Place(Scenes.Tile(typeof(Unplayable_Solo), "Unplayable"), 0, 9);
        Transform dtp = Place(Scenes.Tile(typeof(DTP_Tile)), 1, 9);
        GameObject landed = new GameObject("Landed");
        landed.AddComponent<Group>();
        // Row 9 gets blocks at x 2..29 except 13, and row 10 gets x 0..28 except 13, so both rows
        // miss column 13 and row 10 also misses 29.
        for (int x = 0; x < 30; x++)
        {
            if (x == 13) continue;
            if (x >= 2) Place(spawner.blocks[0], x, 9).SetParent(landed.transform);
            if (x < 29) Place(spawner.blocks[0], x, 10).SetParent(landed.transform);
        }
        // Placing a block does not record it in the grid, so each block's cell is filled by hand.
        foreach (Transform block in landed.transform)
        {
            GridManager.grid[(int)block.position.x, (int)block.position.y] = block;
        }
        // These are read before the drop, so identity can be checked after the clear.
        Transform cleared = GridManager.grid[5, 9], kept = GridManager.grid[5, 10];

        spawner.Ready();
        Key(KeyCode.UpArrow);
        Host.Press(KeyCode.DownArrow);
        Host.Run(2.5f);
        Host.Release(KeyCode.DownArrow);

        Assert.False(GridManager.gameover);
        // Row 9, now full, is emptied and its block destroyed, while row 10, still short at column
        // 29, keeps its blocks.
        Assert.Null(GridManager.grid[13, 9]);
        Assert.Null(GridManager.grid[5, 9]);
        Assert.False(Host.Live(cleared.gameObject));
        Assert.Same(kept, GridManager.grid[5, 10]);
        Assert.NotNull(GridManager.grid[13, 10]);
        Assert.Null(GridManager.grid[29, 10]);
        Assert.Same(solo, GridManager.grid[0, 9]);
        Assert.Same(dtp, GridManager.grid[1, 9]);
        Assert.False(dtp.GetComponent<Collider>().enabled);
        Assert.Equal(0, dtp.GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void GameOverAndPauseStopTheClockAndResetStartsAfresh()
    {
        Load("Clock");
        UI_Timer timer = WithText<UI_Timer>();
        Host.Step(0.25f);
        GridManager.winGame();
        GridManager.GameOver();
        Host.Step(0.25f);
        // Only the first 0.25 s counts, because win and game over stop the clock.
        Assert.Equal(0.25f, timer.time);

        GridManager.grid[3, 3] = timer.transform;
        GridManager.Pickup();
        GridManager.Reset();
        Assert.Null(GridManager.grid[3, 3]);
        Assert.False(GridManager.gameover || GridManager.win);
        Assert.Equal(0, GridManager.bullet);
        Host.Step(0.25f);
        // After Reset the clock runs again: 0.25 + 0.25 = 0.5.
        Assert.Equal(0.5f, timer.time);

        GridManager.Pause();
        Host.Step(0.25f);
        Assert.Equal(0.5f, timer.time);
        // A second Pause resumes the clock, giving 0.75.
        GridManager.Pause();
        Host.Step(0.25f);
        Assert.Equal(0.75f, timer.time);
    }
}
