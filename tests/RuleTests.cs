/*
 * Tests rules outside the board: how stage names map to numbers, how the spawner's weighted pick
 * behaves, and where spawning places the preview piece's blocks.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void StagesByNameAndStageZeroIsNeverRecorded()
    {
        Load("Rules");
        string[] names = { "Clean your mess", "DQ", "Golden gate", "kamekameha", "Lava flood" };
        // The five names map to 1..5 in this order, and "Tutorial 0" maps to 0.
        for (int i = 0; i < names.Length; i++) Assert.Equal(i + 1, ScoreManager.GetStage(names[i]));
        Assert.Equal(0, ScoreManager.GetStage("Tutorial 0"));
        // For stage 0, no high score counts and no "HS0" key is written.
        Assert.False(ScoreManager.CheckHighScore(0, 1));
        Assert.False(PlayerPrefs.HasKey("HS0"));
    }

    [Fact]
    public void RandomWeightNeverGivesAnItemOfWeightZero()
    {
        Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
        GameObject[] items = { new GameObject("a"), new GameObject("b"), new GameObject("c") };
        // With only the middle weight above zero, all 200 picks must return that item.
        for (int i = 0; i < 200; i++) Assert.Same(items[1], spawner.RandomWeight(items, new[] { 0, 1, 0 }));
    }

    [Fact]
    public void SpawnNextPutsABlockInEachPlaceholdersPlace()
    {
        Load("Clean your mess");
        Spawner spawner = Scenes.Stage();
        // Only the seventh group can be chosen.
        spawner.groupsWeight = new[] { 0, 0, 0, 0, 0, 0, 1 };
        Host.Step(Host.Frame);
        Transform preview = Object.FindObjectOfType<Group>().transform, prefab = spawner.groups[6].transform;
        Assert.Equal(prefab.childCount, preview.childCount);
        for (int i = 0; i < prefab.childCount; i++)
        {
            Transform block = preview.GetChild(i);
            // Each preview block sits at its prefab placeholder's offset from the preview spot
            // (-8, 10, 0).
            Assert.Equal(prefab.GetChild(i).position + new Vector3(-8, 10, 0), block.position);
            // Each block must have the same name as one of the spawner's block prefabs.
            Assert.Contains(spawner.blocks, b => b.name == block.gameObject.name);
        }
    }
}
