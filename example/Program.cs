// The start: plays Unity's part for one stage. It opens the main menu, picks the stage named by the
// first argument through the level select, builds the stage's scene and then reads keys and
// seconds from standard input, printing the board after each line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        string stage = args.Length > 0 ? args[0] : "CYM";
        SceneManager.LoadScene("Main menu");
        GameObject panel = new GameObject("Reset high score panel");
        panel.SetActive(false);
        MainMenuScript menu = new GameObject("Menu").AddComponent<MainMenuScript>();
        Host.Set(menu, "ResetHighScoreUI", panel);
        Host.Set(menu, "OldCanvas", new GameObject("Canvas"));
        if (stage.StartsWith("T")) menu.TutorialSel();
        else menu.SelLv();
        LevelSelectScript select = new GameObject("Level select").AddComponent<LevelSelectScript>();
        typeof(LevelSelectScript).GetMethod(stage).Invoke(select, null);

        Spawner spawner = Open();
        int loads = Host.loads;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Host.Run(seconds);
            }
            else if (Enum.TryParse(line.Trim(), out KeyCode key))
            {
                Host.Press(key);
                Host.Step(Host.Frame);
                Host.Release(key);
                Host.Step(Host.Frame);
            }
            if (SceneManager.GetActiveScene().name == "Main menu") return;
            if (Host.loads != loads)
            {
                spawner = Open();
                loads = Host.loads;
            }
            Print(spawner);
        }
    }

    // Builds the stage, lets its tiles take their cells, and starts the pieces as its opening does.
    static Spawner Open()
    {
        Spawner spawner = Scenes.Stage();
        Host.Step(Host.Frame);
        Host.Step(Host.Frame);
        spawner.Ready();
        return spawner;
    }

    static void Print(Spawner spawner)
    {
        char[,] board = new char[30, 30];
        foreach (GameObject go in Host.live)
        {
            Vector2 cell = GridManager.V2round(go.transform.position);
            char symbol = Scenes.Symbol(go);
            if (symbol != '.' && Host.Active(go) && cell.x >= 0 && cell.x < 30 && cell.y >= 0 && cell.y < 30)
            {
                board[(int)cell.x, (int)cell.y] = symbol;
            }
        }
        for (int y = 29; y >= 0; y--)
        {
            char[] row = new char[30];
            for (int x = 0; x < 30; x++) row[x] = board[x, y] == 0 ? '.' : board[x, y];
            Console.WriteLine(new string(row));
        }
        Console.WriteLine(spawner.timer.GetComponent<Text>().text);
        Console.WriteLine(UnityEngine.Object.FindObjectOfType<BestIndicator>().GetComponent<Text>().text);
        Console.WriteLine(spawner.GameoverText.text);
        Console.WriteLine();
    }
}
