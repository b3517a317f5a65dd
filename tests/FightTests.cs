using System.Collections.Generic;
using EvdeRo;
using EvdeRo.Native;
using UnityEngine;
using Xunit;

// The fight the server stand-in computes, read back as the fight scene reads it (FightReplayRecord.Parse).
public class FightTests
{
    static List<FightCard> Team(int level, params string[] names)
    {
        List<FightCard> team = new List<FightCard>();
        for (short i = 0; i < names.Length; i++) team.Add(FightCard.Of(names[i], level, i));
        return team;
    }

    static List<FightReplayRecord> Parse(Values replay)
    {
        IIntKeyValueContainer c = new IIntKeyValueContainer(Ptr.Of(replay), false);
        List<FightReplayRecord> records = new List<FightReplayRecord>();
        for (int i = 0; i < c.getCount(); i++) records.Add(FightReplayRecord.Parse(c.getIntContainer(i)));
        return records;
    }

    [Fact]
    public void StrongerTeamWins_WeakerLoses_EachWaveIsARoundWin_SameSeedSameFight()
    {
        Game.Start();
        List<FightCard> strong = Team(15, "Knight", "Ranger", "Mage"), weak = Team(1, "Footman", "Scout", "Apprentice");

        List<FightReplayRecord> win = Parse(EvdeRo.Native.Fight.Run(strong, new List<List<FightCard>> { weak, Team(10, "Ogre") }, 7));
        Assert.Equal(EReplayItemType.ritWin, win[win.Count - 1].ReplayType);
        Assert.Single(win.FindAll(r => r.ReplayType == EReplayItemType.ritRoundWin));
        // The second wave meets the attackers at full HP.
        int roundWin = win.FindIndex(r => r.ReplayType == EReplayItemType.ritRoundWin);
        FightReplayRecord ogre = win.Find(r => win.IndexOf(r) > roundWin && !r.IsPlayer);
        Assert.Equal(strong[ogre.Result[0].Pos].HP + ogre.Result[0].Damage, ogre.Result[0].hp);

        Values lost = EvdeRo.Native.Fight.Run(weak, strong, 7);
        List<FightReplayRecord> loss = Parse(lost);
        Assert.Equal(EReplayItemType.ritLose, loss[loss.Count - 1].ReplayType);
        Assert.False(EvdeRo.Native.Fight.Won(lost));
        Assert.Equal(lost.ToJson(), EvdeRo.Native.Fight.Run(weak, strong, 7).ToJson());
    }

    [Fact]
    public void MissDealsNothing_HpFollowsTheHits_BurstHitsHarder_StunnedCardSkipsItsNextAction()
    {
        Game.Start();
        List<FightCard> us = Team(8, "Knight", "Ranger", "Mage"), them = Team(8, "Paladin", "Assassin", "Sorcerer");
        Dictionary<string, int> hp = new Dictionary<string, int>();
        foreach (FightCard c in us) hp["A" + c.Pos] = c.HP;
        foreach (FightCard c in them) hp["D" + c.Pos] = c.HP;
        List<FightReplayRecord> records = Parse(EvdeRo.Native.Fight.Run(us, them, 7));
        IStrKeyValueContainer skills = EvdeRoCore.getCore().getSkillConfigManager().getManualSkillLibrary();
        int misses = 0, stuns = 0, bursts = 0;
        for (int i = 0; i < records.Count; i++)
        {
            FightReplayRecord r = records[i];
            if (r.ReplayType != EReplayItemType.ritAction) continue;
            FightCard actor = (r.IsPlayer ? us : them)[r.FightPos];
            foreach (AttackResult hit in r.Result)
            {
                string target = (r.IsPlayer ? "D" : "A") + hit.Pos;
                if (hit.Miss)
                {
                    misses++;
                    Assert.Equal(0, hit.Damage);
                    Assert.Equal(hp[target], hit.hp);
                    continue;
                }
                int damage = actor.Attack * skills.findStrContainer(r.Skill.SkillName).getInt("Damage") / 100;
                Assert.Equal(r.IsBurst ? -damage * 3 / 2 : -damage, hit.Damage);
                bursts += r.IsBurst ? 1 : 0;
                hp[target] = System.Math.Max(0, hp[target] + hit.Damage);
                Assert.Equal(hp[target], hit.hp);
                if (!hit.Stun) continue;
                stuns++;
                // A stunned defender still due this turn skips it; a stunned attacker has acted and skips the next.
                int next = records.FindIndex(i + 1, n => n.ReplayType == EReplayItemType.ritAction && n.IsPlayer != r.IsPlayer && n.FightPos == hit.Pos);
                if (next > 0) Assert.True(records[next].Round >= r.Round + (r.IsPlayer ? 1 : 2));
            }
        }
        Assert.True(misses > 0 && stuns > 0 && bursts > 0, misses + " misses, " + stuns + " stuns, " + bursts + " bursts");
    }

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
