using System.Collections.Generic;
using EvdeRo;
using EvdeRo.Native;
using UnityEngine;
using Xunit;

public class FightTests
{
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    // J42: the fight sandbox scene, its prefabs kept under an inactive holder as a scene keeps them out of play.
    [Fact]
    public void Sandbox_ArrowsPickTheSkill_AttackPlaysItOnAnEnemy_RecycleEmptiesThePool()
    {
        Host.Reset();
        new GameObject("Camera").AddComponent<Camera>();
        GameObject pool = new GameObject("Spawner");
        pool.AddComponent<Spawner>();
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        GameObject slots = Child(prefabs, "Slots");
        for (int r = 0; r < 2; r++)
            for (int c = 0; c < 3; c++)
            {
                Child(slots, "LeftAnchor" + r + c).transform.position = new Vector3(-10 - 5 * r, 5 * c, 0);
                Child(slots, "RightAnchor" + r + c).transform.position = new Vector3(10 + 5 * r, 5 * c, 0);
            }
        GameObject unit = Child(prefabs, "Unit");
        unit.AddComponent<FightUnit>();
        unit.AddComponent<CardFightFSM>();
        GameObject face = Child(unit, "Face");
        face.AddComponent<MeshRenderer>();
        face.AddComponent<FightCardRender>();
        GameObject score = Child(prefabs, "Score");
        FightScoreObject popup = score.AddComponent<FightScoreObject>();
        popup.Sign = Child(score, "Sign").AddComponent<NGUIQuadObject>();
        popup.Numbers = new NGUIQuadObject[5];
        for (int i = 0; i < 5; i++) popup.Numbers[i] = Child(score, "Digit" + i).AddComponent<NGUIQuadObject>();

        GameObject scene = new GameObject("Playground");
        scene.SetActive(false);
        FightDebug fight = scene.AddComponent<FightDebug>();
        fight.SlotPrefab = slots;
        fight.UnitPrefab = unit;
        fight.PrefabScore = score;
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
        Assert.Empty(pool.GetComponentsInChildren<FightScoreObject>(true));
    }
}
