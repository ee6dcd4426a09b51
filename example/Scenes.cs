// The scene side of the example, playing Unity's part: it builds in code the objects that a stage's
// scene would hold. No art: every tile and block is a blank placeholder with a collider.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Stage builds a whole stage from a scene name, Tile and Piece make the uncloned prefabs it hands
/// out, and Symbol maps objects back to the characters used by the example's board and by the
/// tests.
/// </summary>
public static class Scenes
{
    // Each stage's board generator and the spawner's cell at the top of its open part.
    public static readonly Dictionary<string, (Type board, Vector3 spawner)> stages = new Dictionary<string, (Type, Vector3)>
    {
        // Keys are the scene names that the level select loads. The level-select test compares
        // these entries by position with its handler list, so their order must stay the same.
        ["Clean your mess"] = (typeof(Map_Gen_CYM), new Vector3(5, 27, 0)),
        ["DQ"] = (typeof(Map_Gen_DQ), new Vector3(10, 27, 0)),
        ["Golden gate"] = (typeof(Map_Gen_GG), new Vector3(14, 27, 0)),
        ["kamekameha"] = (typeof(Map_Gen_kame), new Vector3(17, 27, 0)),
        ["Lava flood"] = (typeof(Map_Gen_Lava), new Vector3(15, 27, 0)),
        ["Tutorial 0"] = (typeof(Map_Gen_Tutorial0), new Vector3(13, 27, 0)),
        ["Tutorial 1"] = (typeof(Map_Gen_Tutorial1), new Vector3(14, 27, 0)),
        ["Tutorial 2"] = (typeof(Map_Gen_T4), new Vector3(14, 27, 0)),
        ["Tutorial 3"] = (typeof(Unplayable_Fanfare), new Vector3(14, 27, 0)),
    };

    // The seven four-block pieces, as cells about the piece's own position.
    static readonly int[][] pieces =
    {
        new[] { -1, 0, 0, 0, 1, 0, 2, 0 }, new[] { 0, 0, 1, 0, 0, 1, 1, 1 }, new[] { -1, 0, 0, 0, 1, 0, 0, 1 },
        new[] { -1, 0, 0, 0, 1, 0, 1, 1 }, new[] { -1, 0, 0, 0, 1, 0, -1, 1 }, new[] { -1, 0, 0, 0, 0, 1, 1, 1 },
        new[] { -1, 1, 0, 1, 0, 0, 1, 0 },
    };

    /// <summary>
    /// Symbol checks these entries in order and returns the first match, so an object carrying
    /// several of these components prints as the earliest one listed. An object with none of them
    /// prints '.'.
    /// </summary>
    static readonly (Type kind, char symbol)[] symbols =
    {
        (typeof(Unplayable_Solo), '#'), (typeof(Phased_Tile), '='), (typeof(Prebuilt_Tile), 'P'), (typeof(DTP_Tile), 'D'),
        (typeof(Fire_Tile), 'F'), (typeof(Ice_Tile), 'I'), (typeof(Normal_Tile), 'N'), (typeof(Sand_Tile), 'S'),
        (typeof(Supply_Tile), '+'), (typeof(Meteor), '*'), (typeof(Exit), 'E'),
    };

    public static GameObject Tile(Type kind, string tag = "Untagged")
    {
        // The prefab is taken out of the live list, so it never updates or collides itself and
        // shows up in the scene only once cloned. It is named after the component type, and solid
        // board tiles are tagged "Unplayable".
        GameObject prefab = Host.Prefab(kind.Name, tag);
        prefab.AddComponent(kind);
        prefab.AddComponent<Collider>();
        // The Renderer is there for scripts that recolour tiles; each clone gets its own material.
        prefab.AddComponent<Renderer>();
        return prefab;
    }

    // The character that the example prints for an object; a dissolved DTP tile is 'd'.
    public static char Symbol(GameObject go)
    {
        foreach ((Type kind, char symbol) in symbols)
        {
            if (go.GetComponent(kind) == null) continue;
            // A DTP tile counts as dissolved only while its Collider is disabled.
            return symbol == 'D' && !go.GetComponent<Collider>().enabled ? 'd' : symbol;
        }
        return '.';
    }

    // Builds the active scene's stage: its board at the origin, the spawner and the UI.
    public static Spawner Stage()
    {
        (Type board, Vector3 cell) = stages[SceneManager.GetActiveScene().name];
        // The board object stays at the origin, so the tiles it places keep the cells they are
        // given.
        Component map = new GameObject("Board").AddComponent(board);
        // GetFields returns only public fields. Names are matched in lower case, so "Prebuilt" and
        // "prebuilt" both count; a field with any other name keeps its default value.
        foreach (var field in board.GetFields())
        {
            switch (field.Name.ToLower())
            {
                case "unplaytile": field.SetValue(map, Tile(typeof(Unplayable_Solo), "Unplayable")); break;
                case "prebuilt": field.SetValue(map, Tile(typeof(Prebuilt_Tile))); break;
                case "phased": field.SetValue(map, Tile(typeof(Phased_Tile))); break;
                case "dtp": field.SetValue(map, Tile(typeof(DTP_Tile))); break;
                case "firetile": field.SetValue(map, Tile(typeof(Fire_Tile))); break;
            }
        }

        // The spawner's position is its spawn cell; for example, Clean your mess spawns at (5,
        // 27).
        GameObject spawnerObject = new GameObject("Spawner");
        spawnerObject.transform.position = cell;
        Spawner spawner = spawnerObject.AddComponent<Spawner>();
        // Each int array becomes one Group prefab through Piece, in the order of pieces.
        spawner.groups = Array.ConvertAll(pieces, Piece);
        spawner.groupsWeight = new[] { 1, 1, 1, 1, 1, 1, 1 };
        spawner.blocks = new[] { Tile(typeof(Normal_Tile)), Tile(typeof(Sand_Tile)), Tile(typeof(Ice_Tile)), Tile(typeof(Fire_Tile)), Tile(typeof(Supply_Tile)) };
        // The weights line up by index with blocks: Normal 6, Sand 2, and Ice, Fire and Supply 1
        // each.
        spawner.blocksWeight = new[] { 6, 2, 1, 1, 1 };
        // The controls test expects GridManager.fallTime to return to this 0.5 once the Down key
        // is released.
        spawner.fallTimeOverride = 0.5f;
        spawner.meteorEnable = true;
        spawner.meteorTimemin = 5;
        spawner.meteorTimemax = 10;
        spawner.meteor = Tile(typeof(Meteor));
        // The Rigidbody makes Host move the meteor by its velocity and test it for contacts. The
        // trigger flag makes those contacts arrive as OnTriggerEnter instead of OnCollisionEnter.
        spawner.meteor.AddComponent<Rigidbody>();
        spawner.meteor.GetComponent<Collider>().isTrigger = true;
        spawner.PauseUI = new GameObject("Pause panel");
        // The pause panel starts hidden; pausing or the end of a game shows it.
        spawner.PauseUI.SetActive(false);
        spawner.GameoverText = new GameObject("Game over").AddComponent<Text>();
        GameObject timer = new GameObject("Timer");
        // The Text is added before UI_Timer, and the example prints this Text after every input
        // line.
        timer.AddComponent<Text>();
        spawner.timer = timer.AddComponent<UI_Timer>();
        GameObject best = new GameObject("Best");
        best.AddComponent<Text>();
        // Nothing keeps a reference to this object; the example and the tests reach it through
        // FindObjectOfType<BestIndicator>.
        best.AddComponent<BestIndicator>();
        return spawner;
    }

    static GameObject Piece(int[] cells)
    {
        // The group stays at the origin, so each child's world position equals its offset. For
        // example, {0,0,1,0,0,1,1,1} gives the 2 by 2 square with cells (0,0), (1,0), (0,1) and
        // (1,1).
        GameObject group = Host.Prefab("Group");
        group.AddComponent<Group>();
        for (int i = 0; i < cells.Length; i += 2)
        {
            GameObject placeholder = Host.Prefab("Placeholder");
            placeholder.transform.SetParent(group.transform);
            // The position is set after SetParent, so with the parent at the origin the offset
            // becomes the local position.
            placeholder.transform.position = new Vector3(cells[i], cells[i + 1], 0);
        }
        return group;
    }
}
