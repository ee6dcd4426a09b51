using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the tests do as the host: load a scene, build its objects, press keys and let frames pass.
public abstract class Play
{
    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        PlayerPrefs.DeleteAll();
        GridManager.Reset();
    }

    // A stage as the example builds it, with its board's tiles in the grid.
    protected static Spawner Open(string scene)
    {
        Load(scene);
        Spawner spawner = Scenes.Stage();
        Host.Step(Host.Frame);
        Host.Step(Host.Frame);
        return spawner;
    }

    protected static void Key(KeyCode key)
    {
        Host.Press(key);
        Host.Step(Host.Frame);
        Host.Release(key);
        Host.Step(Host.Frame);
    }

    protected static void Steps(int frames, float seconds)
    {
        for (int i = 0; i < frames; i++) Host.Step(seconds);
    }

    protected static List<T> Live<T>() where T : Component
    {
        List<T> found = new List<T>();
        foreach (GameObject go in Host.live)
        {
            if (go.GetComponent<T>() != null) found.Add(go.GetComponent<T>());
        }
        return found;
    }

    protected static GameObject Body(string tag, float x, float y)
    {
        GameObject body = new GameObject(tag) { tag = tag };
        body.AddComponent<Rigidbody>();
        body.AddComponent<Collider>();
        body.transform.position = new Vector3(x, y, 0);
        return body;
    }

    protected static Transform Place(GameObject prefab, float x, float y)
    {
        return Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity).transform;
    }

    protected static T WithText<T>() where T : Component, new()
    {
        GameObject go = new GameObject(typeof(T).Name);
        go.AddComponent<Text>();
        return go.AddComponent<T>();
    }
}
