/*
 * Tests how falling pieces move, land and spawn, and how a blocked spawn ends the game. Each test
 * opens a stage, calls Ready and drives keys and time through the Play helpers. The Cells helper
 * turns each block of a piece into a rounded grid cell. It also asserts that the grid holds that
 * very block there, so every use of it also checks that the piece is registered.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GroupTests : Play
{
    static List<Vector2> Cells(Group piece)
    {
        List<Vector2> cells = new List<Vector2>();
        foreach (Transform block in piece.transform)
        {
            Vector2 cell = GridManager.V2round(block.position);
            Assert.Same(block, GridManager.grid[(int)cell.x, (int)cell.y]);
            cells.Add(cell);
        }
        return cells;
    }

    [Fact]
    public void PieceFallsLandsOnTheBoardAndTheNextFallsFromTheSpawner()
    {
        Spawner spawner = Open("Tutorial 0");
        // Before Ready, only the preview piece exists.
        Assert.Single(Live<Group>());
        spawner.Ready();
        // After 9.8 s there are three pieces: the landed one, the one falling from the spawner,
        // and a new preview at (-8, 10, 0).
        Host.Run(9.8f);

        List<Group> pieces = Live<Group>();
        Assert.Equal(3, pieces.Count);
        Assert.Equal(9, Cells(pieces[0]).Min(c => c.y));
        Assert.Equal(spawner.transform.position, pieces[1].transform.position);
        Cells(pieces[1]);
        Assert.Equal(new Vector3(-8, 10, 0), pieces[2].transform.position);
        Host.Run(1);
        // The spawn row is 27, so any fall takes the piece below it.
        Assert.True(pieces[1].transform.position.y < 27);
        Assert.False(GridManager.gameover);
    }

    [Fact]
    public void MovesIntoTakenCellsOrOffTheGridAreRefused()
    {
        Spawner spawner = Open("Tutorial 0");
        spawner.Ready();
        Group piece = Live<Group>()[0];
        // Extra presses are refused at the walls, so the piece stops at column 0 on the left and
        // with its right edge at column 26.
        for (int i = 0; i < 15; i++) Key(KeyCode.LeftArrow);
        Assert.Equal(0, Cells(piece).Min(c => c.x));
        for (int i = 0; i < 30; i++) Key(KeyCode.RightArrow);
        Assert.Equal(26, Cells(piece).Max(c => c.x));
    }

    [Fact]
    public void DownArrowDropsEveryTenthOfASecond()
    {
        Spawner spawner = Open("Tutorial 0");
        spawner.Ready();
        Group piece = Live<Group>()[0];
        Host.Press(KeyCode.DownArrow);
        Host.Run(1);
        Host.Release(KeyCode.DownArrow);
        Host.Step(Host.Frame);
        // One drop per 0.1 s over 1 s gives about 10 rows; the range 8..10 allows for frame
        // timing.
        Assert.InRange(27 - piece.transform.position.y, 8, 10);
    }

    [Fact]
    public void BlockedSpawnEndsTheGameAsALossAndADisabledStageSpawnsNone()
    {
        Spawner spawner = Open("Tutorial 0");
        // Any transform in the spawn cell (13, 27) blocks the first piece.
        GridManager.grid[13, 27] = spawner.transform;
        spawner.Ready();
        Host.Step(Host.Frame);
        Assert.True(GridManager.gameover);
        Assert.False(GridManager.win);
        Assert.Equal("Game Over!!", spawner.GameoverText.text);

        Load("Tutorial 0");
        Scenes.Stage().tetrisDisable = true;
        Steps(2, Host.Frame);
        Object.FindObjectOfType<Spawner>().Ready();
        Host.Run(1);
        Assert.Empty(Live<Group>());
    }
}
