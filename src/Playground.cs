/*
 * A debug playground for trying skills without a server. Awake loads the config assets from
 * Resources into the core, collects every manual skill into CardSkills and builds a synthetic
 * 100-round replay. Start runs the fight on that replay with test cards from CreateUnit: one
 * player card and six NPCs. In OnGUI the user picks a skill and presses Attack, which fills the
 * current round's record with fabricated hit data through FakeHitData and releases the fight.
 * OnDestroy stops the fight, disposes the replay and disposes the core.
 */
using UnityEngine;
using System;
using System.Collections;

using EvdeRo;

/// <summary>
/// Visits the manual skill library. Only nested string-keyed containers count as skills: each one's
/// key loads a CardSkill into the next free slot of Playground.CardSkills. It returns true only for
/// those entries.
/// </summary>
class SkillVisitor : IStrKeyValueContainerVisitor
{
    Playground play;
    /// <summary>
    /// Next slot to fill in CardSkills. Awake sizes the array from the same library's getCount, so
    /// it holds every entry.
    /// </summary>
    int _index;
    public SkillVisitor(Playground p)
    {
        play = p;
        _index = 0;
    }
    public override bool OnAccept(string Key, int Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, uint Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, short Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, ushort Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, float Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, double Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, string Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, bool Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, CVector2 Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, CVector3 Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, CVector4 Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, IIntKeyValueContainer Value)
    {
        return false;
    }
    public override bool OnAccept(string Key, IStrKeyValueContainer Value)
    {
        CardSkill skill = new CardSkill();
        skill.LoadFromConfig(Key);
        play.CardSkills[_index] = skill;
        _index++;
        return true;
    }
}

public class Playground : MonoBehaviour
{
    public FightDebug m_Fight;
    /// <summary>
    /// The player's fight position. It is written into each round record, given to the player card
    /// and used as the target for RangeType 9.
    /// </summary>
    public int m_myPosition;

    /// <summary>
    /// Selected index into CardSkills, changed by the arrow buttons or by typing a skill name.
    /// </summary>
    public int CurrentIndex;
    public CardSkill[] CardSkills;

    IIntKeyValueContainer m_replay;
    public Playground()
    {
    }

    /// <summary>
    /// LoadFromConfigFile must run first: it initialises the core and fills the manual skill
    /// library that is read next. The log prints the load time in seconds.
    /// </summary>
    void Awake()
    {
        float StartTime = Time.realtimeSinceStartup;
        LoadFromConfigFile();
        print("Load config cost " + (Time.realtimeSinceStartup-StartTime));

        var ConfigManager = EvdeRoCore.getCore().getSkillConfigManager();
        var manuals = ConfigManager.getManualSkillLibrary();
        var count = manuals.getCount();
        // The array is sized before visiting because the visitor writes by index. Slots past the
        // last container entry are dropped afterwards.
        CardSkills = new CardSkill[count];
        SkillVisitor visitor = new SkillVisitor(this);
        ConfigManager.getManualSkillLibrary().iterator(visitor);
        CardSkills = Array.FindAll(CardSkills, s => s != null);

        m_myPosition = 0;
        // A static switch, so it turns off the HP warning for every FightUnit, not only this
        // scene's units.
        FightUnit.DISABLE_HP_WARNING = true;

        ITest Test = EvdeRoCore.getCore().getTest();
        m_replay = Test.newIntKeyContainer();
        IIntKeyValueContainer roundData = null;
        // One record per round, 100 in all, which matches the RoundIndex < 100 check in OnGUI. Key
        // 6 holds i+1, so round 0 stores 1 and round 99 stores 100. FakeHitData later adds keys 4
        // and 5 to the record of the round being played.
        for (int i = 0; i < 100; i++)
        {
            roundData = Test.newIntKeyContainer();
            roundData.setShort(0, 0);
            roundData.setBool(2, true);
            roundData.setShort(1, (short)m_myPosition);
            roundData.setInt(6, i+1);

            m_replay.setIntContainer(i, roundData);
        }
    }

    /// <summary>
    /// Fight calls this through m_onCreateUnit. One "am1" card is placed at m_myPosition on the
    /// player side, and six "anpc1" cards at positions 0 to 5 on the other side. Each card's
    /// FightPos is set on its CardBaseInfo controller before it goes to AddCardUnit.
    /// </summary>
    void CreateUnit(Fight FightObject, int Round)
    {
        ITest Test = EvdeRoCore.getCore().getTest();
        ICtrler ctrl = null;
        IEntity card = Test.addCard("am1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", (short)m_myPosition);
        m_Fight.AddCardUnit(card, true);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 0);
        m_Fight.AddCardUnit(card, false);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 1);
        m_Fight.AddCardUnit(card, false);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 2);
        m_Fight.AddCardUnit(card, false);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 3);
        m_Fight.AddCardUnit(card, false);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 4);
        m_Fight.AddCardUnit(card, false);

        card = Test.addCard("anpc1");
        ctrl = card.findCtrler("CardBaseInfo");
        ctrl.getProperty().setShort("FightPos", 5);
        m_Fight.AddCardUnit(card, false);
    }

    /// <summary>
    /// Returning the IEnumerator makes Unity run Start as a coroutine, so the fight plays on this
    /// component. The callback is set before StartFight so units can be created.
    /// </summary>
    IEnumerator Start()
    {
        m_Fight.m_onCreateUnit = new Fight.onCreateUnit(CreateUnit);
        return m_Fight.StartFight(m_replay);
    }

    /// <summary>
    /// The arrow buttons clamp the index to the array. For example, with three skills at index 2,
    /// "--&gt;" gives Clamp(3, 0, 2), which is 2.
    /// </summary>
    void OnGUI()
    {
        bool indexChanged = false;
        if (GUI.Button(new Rect(10, 10, 60, 40), "<--"))
        {
            CurrentIndex = Mathf.Clamp(CurrentIndex - 1, 0, CardSkills.Length - 1);
            indexChanged = true;
        }
        // The text field holds at most 8 characters. The "-->" button is read after the field, so
        // on that frame skillname still holds the old name. That is why the name search runs only
        // when no arrow was pressed: otherwise the old name would reset the new index.
        string skillname = CurrentIndex < CardSkills.Length ? CardSkills[CurrentIndex].SkillName : "";
        skillname = GUI.TextField(new Rect(78, 10, 80, 40), skillname, 8);
        if (GUI.Button(new Rect(165, 10, 60, 40), "-->"))
        {
            CurrentIndex = Mathf.Clamp(CurrentIndex + 1, 0, CardSkills.Length - 1);
            indexChanged = true;
        }

        if (!indexChanged)
        {
            for (int i = 0; i < CardSkills.Length; i++)
            {
                if (CardSkills[i].SkillName == skillname)
                {
                    CurrentIndex = i;
                    break;
                }
            }
        }

        if (GUI.Button(new Rect(240, 10, 60, 40), "Attack"))
        {
            // Attack acts only between rounds: a replay exists, the round is below 100, the fight
            // is not playing and the index is valid. The round's record is completed before
            // WaitForNextAttack is cleared.
            if (null != m_replay && m_Fight.RoundIndex < 100 && !m_Fight.Playing && CurrentIndex < CardSkills.Length)
            {
                IIntKeyValueContainer record = m_replay.getIntContainer(m_Fight.RoundIndex);
                if (null != record)
                {
                    FakeHitData(ref record, CurrentIndex);
                    m_Fight.WaitForNextAttack = false;
                }
            }
        }

        if (GUI.Button(new Rect(320, 10, 60, 40), "Recycle"))
        {
            Spawner.Test();
        }
    }

    /// <summary>
    /// The replay container comes from the core's test module, so it is cleared and disposed before
    /// the core itself is disposed.
    /// </summary>
    void OnDestroy()
    {
        m_Fight.StopAllCoroutines();
        m_Fight = null;

        if (m_replay != null)
        {
            m_replay.clear();
            m_replay.Dispose();
            m_replay = null;
        }
        EvdeRoCore.getCore().Dispose();
    }

    /// <summary>
    /// Copies the managed bytes one at a time into a CByteBuffer of the same length. Its memory and
    /// size are then passed to the core loaders.
    /// </summary>
    CByteBuffer CopyBytesToBuffer(byte[] Bytes)
    {
        int BytesLen = Bytes.GetLength(0);
        CByteBuffer Buffer = new CByteBuffer(BytesLen);

        for (int i = 0; i < BytesLen; i++)
        {
            Buffer.setByte(i, Bytes[i]);
        }

        return Buffer;
    }

    /// <summary>
    /// Order matters: the core is initialised with Config before any of its subsystems are used.
    /// Element and card definitions both load into the element system's define library through
    /// temporary containers, which are destroyed after loading.
    /// </summary>
    void LoadFromConfigFile()
    {
        TextAsset textasset = (TextAsset)Resources.Load("Config/Config", typeof(TextAsset));
        CByteBuffer Buffer = CopyBytesToBuffer(textasset.bytes);
        //读取总配置信息
        EvdeRoCore.getCore().init(Buffer.getMemory(), Buffer.getSize());

        TextAsset textMsgDefine = (TextAsset)Resources.Load("Config/MsgDefine", typeof(TextAsset));
        CByteBuffer BufferMsgDefine = CopyBytesToBuffer(textMsgDefine.bytes);
        //读取协议
        EvdeRoCore.getCore().getMsgParser().loadMsgDefineFromBuffer(BufferMsgDefine.getMemory(), BufferMsgDefine.getSize());

        //读取元素定义
        TextAsset textElementLib = (TextAsset)Resources.Load("Config/ElementDefineLibrary", typeof(TextAsset));
        CByteBuffer BufferElementLib = CopyBytesToBuffer(textElementLib.bytes);
        IStrKeyValueContainer container = EvdeRoCore.getValueContainerManager().createStrKeyContainer();
        EvdeRoCore.loadStrKeyValueContainerFromBuffer(container, BufferElementLib.getMemory(), BufferElementLib.getSize());
        EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(container);
        EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(container);

        //读取卡牌定义
        TextAsset textCardLib = (TextAsset)Resources.Load("Config/CardDefineLibrary", typeof(TextAsset));
        CByteBuffer BufferCardLib = CopyBytesToBuffer(textCardLib.bytes);
        IStrKeyValueContainer container2 = EvdeRoCore.getValueContainerManager().createStrKeyContainer();
        EvdeRoCore.loadStrKeyValueContainerFromBuffer(container2, BufferCardLib.getMemory(), BufferCardLib.getSize());
        EvdeRoCore.getElementSystem().getDefineLibrary().loadFromValues(container2);
        EvdeRoCore.getValueContainerManager().destroyStrKeyContainer(container2);

        //读取技能定义
        TextAsset textSkillLib = (TextAsset)Resources.Load("Config/ManualSkillLibrary", typeof(TextAsset));
        CByteBuffer BufferSkillLib = CopyBytesToBuffer(textSkillLib.bytes);
        ISkillConfigManager ConfigManager = EvdeRoCore.getCore().getSkillConfigManager();
        // The skills load in place into the config manager's own container. It is not destroyed
        // here because Awake iterates it right after this method returns.
        IStrKeyValueContainer container3 = ConfigManager.getManualSkillLibrary();
        EvdeRoCore.loadStrKeyValueContainerFromBuffer(container3, BufferSkillLib.getMemory(), BufferSkillLib.getSize());
    }

    /// <summary>
    /// Writes the skill name at key 5 and, at key 4, a container of hit entries keyed by target
    /// position. IndexContainer holds up to six positions; -1 marks an unused slot.
    /// </summary>
    void FakeHitData(ref IIntKeyValueContainer record, int index)
    {
        CardSkill skill = CardSkills[index];
        record.setString(5, skill.SkillName);

        ITest Test = EvdeRoCore.getCore().getTest();
        IIntKeyValueContainer HitRecordContainer = Test.newIntKeyContainer();
        short[] IndexContainer = new short[] { -1, -1, -1, -1, -1, -1 };

        float r = UnityEngine.Random.value;
        if (skill.RangeType == 0 || skill.RangeType == 1)
        {
            // One random position from 0 to 2; for example, r = 0.5 gives floor(1.5), which is 1.
            IndexContainer[0] = (short)Mathf.Floor(r * 3);
        }
        else if (skill.RangeType == 9)
        {
            IndexContainer[0] = (short)m_myPosition;
        }
        else if (skill.RangeType == 2)
        {
            IndexContainer[0] = (short)Mathf.Floor(r * 6);
        }
        else if (skill.RangeType == 3)
        {
            IndexContainer[0] = 0;
            IndexContainer[1] = 1;
            IndexContainer[2] = 2;
        }
        else if (skill.RangeType == 4)
        {
            IndexContainer[0] = 3;
            IndexContainer[1] = 4;
            IndexContainer[2] = 5;
        }
        else if (skill.RangeType == 5)
        {
            // Thresholds split r into three pairs: r = 0.45 falls in the second band and targets
            // positions 1 and 4.
            if (r < 0.3f)
            {
                IndexContainer[0] = 0;
                IndexContainer[1] = 3;
            }
            else if (r < 0.6f)
            {
                IndexContainer[0] = 1;
                IndexContainer[1] = 4;
            }
            else
            {
                IndexContainer[0] = 2;
                IndexContainer[1] = 5;
            }
        }
        else if (skill.RangeType == 6)
        {
            // A second position is drawn. If it matches the first, it becomes (first + 1) % 5: a
            // double 2 becomes 3, a double 5 becomes 1.
            IndexContainer[0] = (short)Mathf.Floor(r * 6);
            IndexContainer[1] = (short)Mathf.Floor(UnityEngine.Random.value * 6);
            if (IndexContainer[1] == IndexContainer[0])
            {
                IndexContainer[1] = (short)((IndexContainer[0] + 1) % 5);
            }
        }
        else if (skill.RangeType == 7)
        {
            IndexContainer[0] = (short)Mathf.Floor(r * 6);
            IndexContainer[1] = (short)Mathf.Floor(UnityEngine.Random.value * 6);
            if (IndexContainer[1] == IndexContainer[0])
            {
                IndexContainer[1] = (short)((IndexContainer[0] + 1)%5);
            }
            // A third position is drawn. If it matches either earlier position, it becomes (second
            // + 1) % 5; for example, after 0 and 1, a third draw of 1 becomes 2.
            IndexContainer[2] = (short)Mathf.Floor(UnityEngine.Random.value * 6);
            if (IndexContainer[2] == IndexContainer[1] ||
                IndexContainer[2] == IndexContainer[0])
            {
                IndexContainer[2] = (short)((IndexContainer[1] + 1) % 5);
            }
        }
        else if (skill.RangeType == 8 || skill.RangeType == 10)
        {
            IndexContainer[0] = 0;
            IndexContainer[1] = 1;
            IndexContainer[2] = 2;
            IndexContainer[3] = 3;
            IndexContainer[4] = 4;
            IndexContainer[5] = 5;
        }
        else
        {
            Debug.LogError("Invalid skill: " + skill.SkillName + ", range: " + skill.RangeType);
        }

        for (int i = 0; i < 6; i++)
        {
            if (IndexContainer[i] == -1)
            {
                continue;
            }

            IIntKeyValueContainer container = Test.newIntKeyContainer();
            // RangeType 9 and 10 store +100 at key 0 and all other ranges store -100. Every entry
            // gets false at keys 1 to 3 and 2000 at key 4.
            if (skill.RangeType == 9 || skill.RangeType == 10)
            {
                container.setInt(0, 100);
            }
            else
            {
                container.setInt(0, -100);
            }
            container.setBool(1, false);
            container.setBool(2, false);
            container.setBool(3, false);
            container.setInt(4, 2000);
            // Entries are keyed by position, so a repeated position overwrites the earlier entry
            // rather than adding a second hit.
            HitRecordContainer.setIntContainer(IndexContainer[i], container);
        }
        record.setIntContainer(4, HitRecordContainer);
    }
}
