/*
 * Runs the fight sandbox from start to end. It builds the prefabs, wires a FightDebug and a
 * Playground onto an inactive scene object, then drives them by setting GUI.ClickedButton before
 * running frames. Along the way it checks the skill list, the chosen index, one played round, and
 * the score popup left in the Spawner's pool before and after recycling.
 */
using UnityEngine;
using Xunit;

public class FightTests
{
    // The fight sandbox scene, its prefabs kept under an inactive holder as a scene keeps them out of play.
    [Fact]
    public void Sandbox_ArrowsPickTheSkill_AttackPlaysItOnAnEnemy_RecycleEmptiesThePool()
    {
        Host.Reset();
        new GameObject("Camera").AddComponent<Camera>();
        GameObject pool = new GameObject("Spawner");
        pool.AddComponent<Spawner>();
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        FightPrefabs made = new FightPrefabs(prefabs);

        GameObject scene = new GameObject("Playground");
        // The object stays inactive until its fields are set, because Unity wakes components added
        // to an inactive object only when that object is activated; FightDebug and Playground
        // therefore first run with their prefabs and m_Fight already in place.
        scene.SetActive(false);
        FightDebug fight = scene.AddComponent<FightDebug>();
        fight.SlotPrefab = made.Slots;
        fight.UnitPrefab = made.Unit;
        fight.PrefabScore = made.Score;
        Playground play = scene.AddComponent<Playground>();
        play.m_Fight = fight;
        scene.SetActive(true);
        Host.Frames(2);
        Assert.Equal(new[] { "Slash", "Bash", "Arrow", "Volley", "Fireball", "Blizzard" }, System.Array.ConvertAll(play.CardSkills, k => k.SkillName));

        foreach (string button in new[] { "<--", "-->", "-->" })
        {
            GUI.ClickedButton = button;
            Host.Frame();
        }
        // One step back and two steps forward end on index 2, which is Arrow in the list asserted
        // above.
        Assert.Equal(2, play.CurrentIndex);
        GUI.ClickedButton = "Attack";
        Host.Frames(60);
        Assert.Equal(1, fight.RoundIndex);
        Assert.False(fight.Playing);
        // The hit on an enemy showed its -100 as a popup, now back in the pool.
        FightScoreObject shown = pool.GetComponentsInChildren<FightScoreObject>(true)[0];
        Assert.Equal("minor", shown.Sign.SpriteName);
        Assert.Equal(new[] { "js_1", "js_0", "js_0" }, new[] { shown.Numbers[0].SpriteName, shown.Numbers[1].SpriteName, shown.Numbers[2].SpriteName });

        GUI.ClickedButton = "Recycle";
        Host.Frames(2);
        // The true argument counts inactive children too, so the pool holds no popup at all,
        // whether shown or parked.
        Assert.Empty(pool.GetComponentsInChildren<FightScoreObject>(true));
    }
}
