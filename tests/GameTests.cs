/*
 * xUnit tests that drive the game's scripts through the stubbed engine. Each test loads a scene by
 * name, builds the objects it needs in code, advances the frame loop with Host.Step or Host.Run,
 * and then checks GridManager's shared state, which objects are still live, and UI texts. Keys are
 * queued with Host.Press and Host.Release and reach Input only on the next Step, so a press must
 * be followed by a frame before any script sees it. GridManager, PlayerPrefs and Time are static,
 * so values written by one step stay visible to every later check in the same test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void MainMenuButtonsAndTheResetPanel()
    {
        Load("Main menu");
        GameObject panel = new GameObject("Reset panel"), canvas = new GameObject("Canvas");
        panel.SetActive(false);
        MainMenuScript menu = new GameObject("Menu").AddComponent<MainMenuScript>();
        // Host.Set writes the private serialized fields, as the inspector would.
        Host.Set(menu, "ResetHighScoreUI", panel);
        Host.Set(menu, "OldCanvas", canvas);

        menu.ResetHighScore();
        // Resetting writes 3600 as the high score of each stage from 1 to 5, shows the reset panel
        // and hides the old canvas.
        for (int stage = 1; stage <= 5; stage++) Assert.Equal(3600, ScoreManager.HighScoreOf(stage));
        Assert.True(panel.activeSelf && !canvas.activeSelf);
        menu.CloseUI();
        Assert.True(!panel.activeSelf && canvas.activeSelf);
        menu.Exit();
        // In this stub Exit can only be seen through the flag that Application.Quit sets.
        Assert.True(Application.quitAsked);
        menu.TutorialSel();
        Assert.Equal("Tutorial select", SceneManager.GetActiveScene().name);
        menu.SelLv();
        Assert.Equal("Level select", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelSelectLoadsEachSceneByNameAndBack()
    {
        LevelSelectScript select = new GameObject("Level select").AddComponent<LevelSelectScript>();
        // The handlers line up with Scenes.stages by index. For example, KK loads "kamekameha", LF
        // loads "Lava flood", and T2 loads "Tutorial 2", whose board is Map_Gen_T4.
        string[] handlers = { "CYM", "DQ", "GG", "KK", "LF", "T0", "T1", "T2", "T3" };
        for (int i = 0; i < handlers.Length; i++)
        {
            typeof(LevelSelectScript).GetMethod(handlers[i]).Invoke(select, null);
            Assert.Equal(Scenes.stages.Keys.ElementAt(i), SceneManager.GetActiveScene().name);
        }
        select.back();
        Assert.Equal("Main menu", SceneManager.GetActiveScene().name);
    }

    // Each cell is "x y symbol", the symbol as the example prints it ('.' for an empty cell).
    [Theory]
    [InlineData("Clean your mess", "28 5 #", "29 0 =", "20 4 D", "14 20 =", "20 29 #", "5 5 .")]
    [InlineData("DQ", "0 15 #", "22 5 D", "21 12 =", "20 3 #", "25 29 .")]
    [InlineData("Golden gate", "0 0 #", "10 0 P", "14 0 =", "12 13 D", "12 20 .")]
    [InlineData("kamekameha", "24 0 #", "17 0 =", "17 7 D", "19 17 P", "5 20 .")]
    [InlineData("Lava flood", "0 0 #", "0 14 =", "5 16 P", "5 0 F", "2 0 .")]
    [InlineData("Tutorial 0", "0 8 #", "27 11 #", "0 9 .")]
    [InlineData("Tutorial 1", "9 10 #", "20 24 #", "10 10 .", "20 25 .")]
    [InlineData("Tutorial 2", "20 12 #", "20 10 .", "15 20 .")]
    [InlineData("Tutorial 3", "25 25 #", "20 26 .", "15 20 .")]
    public void BoardsLayTheirTilesAndFixedTilesKeepTheirCells(string scene, params string[] cells)
    {
        Open(scene);
        // The first pass checks the tiles as the board laid them out. The second pass checks them
        // after the grid is wiped and one frame has run, so each fixed tile must claim its cell
        // again.
        for (int pass = 0; pass < 2; pass++)
        {
            foreach (string cell in cells)
            {
                string[] part = cell.Split(' ');
                int x = int.Parse(part[0]), y = int.Parse(part[1]);
                Transform tile = GridManager.grid[x, y];
                Assert.Equal(part[2][0], tile == null ? '.' : Scenes.Symbol(tile.gameObject));
                if (tile == null) continue;
                // Each found tile must be a child of the board object and sit exactly on the
                // integer cell it occupies.
                Assert.NotNull(tile.parent.gameObject.GetComponent(Scenes.stages[scene].board));
                Assert.Equal(new Vector3(x, y, 0), tile.position);
            }
            // Emptied cells: the first four kinds take theirs back on the next frame, fire doesn't.
            GridManager.grid = new Transform[30, 30];
            Host.Step(Host.Frame);
            // For example, in Lava flood the "5 0 F" cell is dropped from the second pass and the
            // rest are checked again.
            cells = cells.Where(cell => !cell.EndsWith("F")).ToArray();
        }
    }

    [Fact]
    public void ControlsDropPauseReloadAndReturn()
    {
        Spawner spawner = Open("Lava flood");
        // Holding Down sets fallTime to 0.1. The key reaches Input only on the Step that follows
        // the press, and likewise for the release.
        Host.Press(KeyCode.DownArrow);
        Host.Step(Host.Frame);
        Assert.Equal(0.1f, GridManager.fallTime);
        Host.Release(KeyCode.DownArrow);
        Host.Step(Host.Frame);
        Assert.Equal(0.5f, GridManager.fallTime);

        // P toggles the pause: the first press shows the panel and sets timeScale to 0, the second
        // hides the panel and sets it back to 1.
        Key(KeyCode.P);
        Assert.True(spawner.PauseUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Key(KeyCode.P);
        Assert.False(spawner.PauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);

        int loads = Host.loads;
        // Backspace reloads the same scene: the load count rises by one, the name stays "Lava
        // flood", and LoadScene ends the old spawner.
        Key(KeyCode.Backspace);
        Assert.Equal(loads + 1, Host.loads);
        Assert.Equal("Lava flood", SceneManager.GetActiveScene().name);
        Assert.False(Host.Live(spawner.gameObject));
        spawner.Retry();
        Assert.Equal(loads + 2, Host.loads);
        Assert.Equal("Lava flood", SceneManager.GetActiveScene().name);
        spawner.ReturnToMainmenu();
        Assert.Equal("Main menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void BulletsBreakTilesAndSupplyGivesBullets()
    {
        Load("Bullets");
        // The Rigidbody makes Host move each bullet clone and report its contacts with the tiles.
        GameObject bullet = Host.Prefab("Bullet", "Bullet");
        bullet.AddComponent<Bullet>();
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Collider>();
        Transform normal = Place(Scenes.Tile(typeof(Normal_Tile)), 2, 4), supply = Place(Scenes.Tile(typeof(Supply_Tile)), 4, 4);
        GridManager.grid[2, 4] = normal;
        GridManager.grid[4, 4] = supply;
        Bullet_arc icon = new GameObject("Icon").AddComponent<Bullet_arc>();
        icon.gameObject.AddComponent<Image>();
        // With fillWhen at 2, the icon stays empty at one bullet and shows positive once the count
        // reaches 2.
        icon.fillWhen = 2;
        icon.positive = new Sprite();

        Transform shot = Place(bullet, 2, 0);
        Place(bullet, 4, 0);
        Steps(6, Host.Frame);
        // Six frames of 1/60 s are 0.1 s, and the shot has risen from y 0 to 1, which is 10 cells
        // per second.
        Assert.Equal(1, shot.position.y, 3);
        Steps(24, Host.Frame);
        // After 30 frames in all, both bullets are gone. The normal and supply tiles are destroyed
        // and their cells emptied, and only the supply hit adds a bullet, so the count is 1.
        Assert.Empty(Live<Bullet>());
        Assert.False(Host.Live(normal.gameObject) || Host.Live(supply.gameObject));
        Assert.Null(GridManager.grid[2, 4]);
        Assert.Null(GridManager.grid[4, 4]);
        Assert.Equal(1, GridManager.bullet);
        Assert.Null(icon.GetComponent<Image>().overrideSprite);

        GridManager.grid[6, 0] = Place(Scenes.Tile(typeof(Supply_Tile)), 6, 0);
        Body("Player", 6, 0);
        // Two frames let the player's contact with the supply tile be handled; picking it up
        // raises the count to 2 and frees cell (6, 0).
        Host.Step(Host.Frame);
        Host.Step(Host.Frame);
        Assert.Equal(2, GridManager.bullet);
        Assert.Null(GridManager.grid[6, 0]);
        Assert.Same(icon.positive, icon.GetComponent<Image>().overrideSprite);

        Transform ice = Place(Scenes.Tile(typeof(Ice_Tile)), 8, 2);
        // A trigger bullet sent at an ice tile is removed, while the ice stays live and keeps its
        // cell.
        Place(bullet, 8, 0).GetComponent<Collider>().isTrigger = true;
        Host.Run(0.5f);
        Assert.Empty(Live<Bullet>());
        Assert.True(Host.Live(ice.gameObject));
        Assert.Same(ice, GridManager.grid[8, 2]);
    }

    [Fact]
    public void MeteorFallsFromAFreeTopCellThroughUnplayableTilesOntoThePlayer()
    {
        Load("Tutorial 0");
        Spawner spawner = Scenes.Stage();
        // The meteor interval is fixed at 1 second, in place of the stage's 5 to 10.
        spawner.meteorTimemin = spawner.meteorTimemax = 1;
        Steps(2, Host.Frame);
        // Every top cell from x 0 to 26 except x 5 is marked taken, so the test expects the meteor
        // to start at (5, 29).
        for (int x = 0; x < 27; x++) if (x != 5) GridManager.grid[x, 29] = spawner.transform;
        // A meteor at (8, 20) falling onto the normal tile at (8, 18) must disappear within 0.5 s
        // while the tile stays.
        Transform stopped = Place(spawner.meteor, 8, 20);
        Transform normal = Place(Scenes.Tile(typeof(Normal_Tile)), 8, 18);
        // This Unplayable tile lies in the falling meteor's path above the player at (5, 24); the
        // test expects the meteor to pass it.
        Place(Scenes.Tile(typeof(Unplayable_Solo), "Unplayable"), 5, 27);
        Body("Player", 5, 24);

        Host.Run(0.5f);
        Assert.False(Host.Live(stopped.gameObject));
        Assert.True(Host.Live(normal.gameObject));
        while (Live<Meteor>().Count == 0 && Time.timeSinceLevelLoad < 30) Host.Step(Host.Frame);
        Transform meteor = Live<Meteor>()[0].transform;
        Vector3 start = meteor.position;
        Assert.Equal(new Vector2(5, 29), GridManager.V2round(start));
        Host.Run(0.5f);
        // A drop of 1.5 cells in 0.5 s is a fall of 3 cells per second, checked to one decimal
        // place.
        Assert.Equal(start.y - 1.5f, meteor.position.y, 1);
        // Falling from near row 27.5 reaches the player at row 24 within the next second, which
        // ends the game as a loss and removes the meteor.
        Host.Run(1);
        Assert.True(GridManager.gameover);
        Assert.False(GridManager.win);
        Assert.False(Host.Live(meteor.gameObject));
    }

    [Fact]
    public void FireTileTouchedByThePlayerEndsTheGame()
    {
        Spawner spawner = Open("Lava flood");
        Body("Player", 6, 0);
        Host.Step(Host.Frame);
        Host.Step(Host.Frame);
        // Two frames suffice for the fire contact to end the game, write "Game Over!!" and show
        // the pause panel.
        Assert.True(GridManager.gameover);
        Assert.Equal("Game Over!!", spawner.GameoverText.text);
        Assert.True(spawner.PauseUI.activeSelf);
    }

    [Fact]
    public void ExitWinsAndKeepsTheLowerTime()
    {
        // The first run starts at row 8. The second starts at row 10 with an earlier best of 2.25
        // s already stored, so the worse time must not replace it.
        foreach (float start in new[] { 8f, 10f })
        {
            Load("Clean your mess");
            if (start == 10) PlayerPrefs.SetFloat("HS1", 2.25f);
            Spawner spawner = Scenes.Stage();
            GameObject exit = new GameObject("Exit");
            exit.AddComponent<Exit>();
            exit.AddComponent<Collider>();
            exit.transform.position = new Vector3(5, 5, 0);
            Body("Player", 5, start).GetComponent<Rigidbody>().velocity = new Vector3(0, -1, 0);
            // Host moves the player 0.25 cells per quarter step, and contact needs y below 6. From
            // 8 that takes 9 steps, 2.25 s, shown as "00 : 02 : 25"; from 10 it takes 17 steps,
            // 4.25 s. The game over then stops the clock for the remaining steps.
            Steps(30, 0.25f);
            Assert.True(GridManager.gameover && GridManager.win);
            Assert.Equal(start == 8 ? "Finish!! you use 00 : 02 : 25" : "Finish!! you use 00 : 04 : 25", spawner.GameoverText.text);
            Assert.Equal(2.25f, ScoreManager.HighScoreOf(1));
        }
    }

    [Fact]
    public void TimerShowsGameTime()
    {
        Load("Timer");
        UI_Timer timer = WithText<UI_Timer>();
        // A single 75.5 s frame is shown as minutes, seconds and hundredths: 01, 15, 50.
        Host.Step(75.5f);
        Assert.Equal("01 : 15 : 50", timer.GetComponent<Text>().text);
    }

    [Fact]
    public void BestTimeOfTheStageAndBlankElsewhere()
    {
        Load("DQ");
        // HS2 is the record of DQ, the second stage; the indicator shows "Best" above the same
        // time format.
        PlayerPrefs.SetFloat("HS2", 75.5f);
        BestIndicator best = WithText<BestIndicator>();
        Host.Step(Host.Frame);
        Assert.Equal("Best\n01 : 15 : 50", best.GetComponent<Text>().text);
        Load("Tutorial 1");
        best = WithText<BestIndicator>();
        best.GetComponent<Text>().text = "old";
        // Tutorial 1 has no stored best, so the indicator must clear any earlier text to an empty
        // string.
        Host.Step(Host.Frame);
        Assert.Equal("", best.GetComponent<Text>().text);
    }
}
