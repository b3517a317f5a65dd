/*
 * Plays back a recorded battle on two 2x3 grids of cells, one for the aggression side and one for
 * the defend side. StartFight is a coroutine and runs the fight in this order: round intro,
 * InitializeAnchors builds the cells from the slot prefab, the enter animation starts, and
 * m_onCreateUnit fills the cells through AddCardUnit. It then steps through every replay record,
 * handing actions to FightUnit.TakeAnAction and rebuilding the units on the first round win.
 * _pausingForEnter holds the coroutine until OnCardsEntered reports that the enter animation has
 * finished. StopFight can cut playback short, and _winOrLose picks the finish animation when it
 * does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EvdeRo;
using UnityEngine;

/// <summary>
/// One grid slot: the anchor object, its world position captured at setup, and the unit bound to
/// it.
/// </summary>
public class Cell
{
    public GameObject Anchor = null;
    public Vector3 Position = Vector3.zero;
    public FightUnit Unit = null;

    public bool Empty
    {
        // The setter does nothing, so Empty can only be changed by assigning Unit.
        get { return Unit == null; }
        private set {}
    }
}

public class Fight : MonoBehaviour
{
    /// <summary>
    /// StartFight invokes this with round 0 at the start and with round 1 after the first round
    /// win, so the units for each round can be created.
    /// </summary>
    public delegate void onCreateUnit(Fight FightObject, int Round);

    public GameObject SlotPrefab = null;
    public GameObject EnterPrefab = null;
    public GameObject UnitPrefab = null;
    public UIAtlas   FightScoreResource = null;
    public GameObject PrefabScore = null;
    public GameObject PrefabScoreEffect = null;
    [HideInInspector]
    public onCreateUnit m_onCreateUnit = null;

    [HideInInspector]
    public Vector3 Center;
    private CardBirthAnimation _cardEnter;
    private FightUI _ui;
    /// <summary>
    /// Set by InitializeAnchors and zero before it, so SpeedRatioByUnitDistance is 0 until the
    /// anchors exist.
    /// </summary>
    private float _maxDistance = 0f;
    public float SpeedRatioByUnitDistance { get { return _maxDistance * 0.25f; } }

    public Vector3 UnitRotate = new Vector3(0f, 90f, 0f);
    /// <summary>
    /// Indexed [row, column] as produced by PosToIndex; every entry stays null until
    /// InitializeAnchors finds a matching slot child.
    /// </summary>
    private Cell[,] m_AggressionCells = new Cell[2, 3];
    private Cell[,] m_DefendCells = new Cell[2, 3];
    /// <summary>
    /// Taken from the last replay record before playback starts, so StopFight can show the right
    /// finish animation even when the fight is stopped midway.
    /// </summary>
    private bool _winOrLose = false;
    /// <summary>
    /// True only while the record loop runs; clearing it makes the loop break at its next record,
    /// and StopFight uses it to decide between cleanup and loading the result level.
    /// </summary>
    private bool _playing = false;
    /// <summary>
    /// Raised whenever an enter animation starts and lowered by OnCardsEntered; StartFight polls it
    /// every frame.
    /// </summary>
    private bool _pausingForEnter = false;

    void Awake()
    {
        _winOrLose = false;
        _playing = false;
        _pausingForEnter = false;
        // Without a slot or enter prefab the component disables itself and skips linking to
        // FightUI.
        if (SlotPrefab == null || EnterPrefab == null)
        {
            enabled = false;
            return;
        }

        // Links this fight and FightUI both ways; if no "FightUI" object exists, _ui stays null,
        // yet StartFight and StopFight call into it without checking.
        GameObject uiGo = GameObject.Find("FightUI");
        if (uiGo != null)
        {
            _ui = uiGo.GetComponent<FightUI>();
            _ui._fight = this;
        }
    }

    public IEnumerator StartFight(IIntKeyValueContainer replay)
    {
        // Both the replay and the unit-creation callback are required; without either, nothing is
        // set up.
        if (replay == null || m_onCreateUnit == null)
        {
            yield break;
        }

        // The round-0 intro time is split in two halves with a camera shake at the midpoint, e.g.
        // 2s gives 1s, shake, 1s; a zero or negative time skips the wait.
        float sec = _ui.PlayRoundAnimation(0);
        if (sec > 0f)
        {
            yield return new WaitForSeconds(sec * 0.5f);
            _ui.ShakeMainCamera();
            yield return new WaitForSeconds(sec * 0.5f);
        }

        //1. Initialize grids.
        this.InitializeAnchors();

        // Enter animation
        GameObject enter = Instantiate(EnterPrefab) as GameObject;
        if (enter != null)
        {
            _cardEnter = enter.GetComponent<CardBirthAnimation>();
            if (_cardEnter != null)
            {
                // Row-major order, so array index i is slot [i / 3, i % 3], the same mapping
                // OnCardsEntered uses for its index.
                _cardEnter.FightPositions = new Transform[]
                {
                    m_AggressionCells[0,0].Anchor.transform, m_AggressionCells[0,1].Anchor.transform, m_AggressionCells[0,2].Anchor.transform, 
                    m_AggressionCells[1,0].Anchor.transform, m_AggressionCells[1,1].Anchor.transform, m_AggressionCells[1,2].Anchor.transform 
                };
                _cardEnter.InitializeCards(gameObject);
                // The coroutine waits for the enter animation only when the card object has an
                // Animation; otherwise _pausingForEnter stays false and playback proceeds at once.
                if (_cardEnter.animation != null)
                {
                    _cardEnter.Play();
                    _pausingForEnter = true;
                }
            }
        }

        int RoundCount = 0;
        m_onCreateUnit(this, RoundCount);

        FightReplayRecord frr = null;
        int count = replay.getCount();
        // Peeks at the last record to learn the outcome; any type other than ritWin counts as a
        // loss.
        IIntKeyValueContainer item = replay.getIntContainer(count - 1);
        if(item != null)
        {
            frr = FightReplayRecord.Parse(item);
            if (frr != null && frr.ReplayType == EReplayItemType.ritWin)
            {
                _winOrLose = true;
            }
            else
            {
                _winOrLose = false;
            }
        }

        while (_pausingForEnter)
        {
            yield return null;
        }

        // A fixed 1s gap after the units have entered, before the first record plays.
        yield return new WaitForSeconds(1.0f);
        _playing = true;
        for (int i = 0; i < count; ++i)
        {
            if (!_playing)
            {
                break;
            } 

            // Null or unparsable records are skipped but still count toward the loop.
            item = replay.getIntContainer(i);
            if(item == null)
            {
                continue;
            }

            frr = FightReplayRecord.Parse(item);
            if (frr == null)
            {
                continue;
            }
            print("Replay " + i + ": " + frr.ToString());
            switch (frr.ReplayType)
            {
                case EReplayItemType.ritAction:
                    {
                        _ui.UpdateRound(frr.Round);
                        // IsPlayer selects the aggression grid; an action with no attacker or no
                        // hit results is skipped without delay beyond the per-record pause.
                        FightUnit attacker = FindUnit(frr.FightPos, frr.IsPlayer);
                        if (attacker == null)
                            break;

                        if (frr.Result == null || frr.Result.Count == 0)
                            break;

                        // A big skill shows the UI banner only when PlaySpecialSkillAnimation
                        // returns true, then waits 1s, plays the card's sound, waits another 1s
                        // and closes the banner.
                        if (frr.IsBigSkill)
                        {
                            string CardName = attacker.Card.getDefine().getName();
                            if (_ui.PlaySpecialSkillAnimation(CardName, frr.Skill.DisplayName, frr.IsPlayer))
                            {
                                yield return new WaitForSeconds(1f);
                                NGUITools.PlaySound(CardInfoHelper.getCardSoundClip2(CardName));
                                yield return new WaitForSeconds(1f);
                                _ui.StopSpecialSkillAnim(frr.IsPlayer);
                            }
        
                        }

                        // The loop waits for the whole unit action before reading the next record.
                        yield return StartCoroutine(attacker.TakeAnAction(frr));
                        break;
                    }
                case EReplayItemType.ritRoundWin:
                    {
                        // Only the first round win triggers a round change; later ones fall
                        // through to the per-record pause.
                        if (RoundCount == 0)
                        {
                            _ui.ShowSkipButton(false);
                            sec = _ui.PlayRoundAnimation(1);
                            yield return new WaitForSeconds(sec * 0.5f);
                            // Clears units on both grids at the midpoint of the round animation,
                            // before round 1 units are created.
                            RemoveAllUnit(true, false);
                            yield return new WaitForSeconds(sec * 0.5f);
                            _ui.UpdateRound(0);

                            // Enter animation for round2
                            if (_cardEnter != null && _cardEnter.gameObject != null && _cardEnter.animation != null)
                            {
                                // The enter object is reactivated because it may have been hidden
                                // after the round-0 entry.
                                NGUITools.SetActive(_cardEnter.gameObject, true);
                                _cardEnter.Play();
                                _pausingForEnter = true;
                            }
                            RoundCount += 1;

                            //2. Create att+def units.
                            m_onCreateUnit(this, RoundCount);
                            while (_pausingForEnter)
                            {
                                yield return null;
                            }
                            yield return new WaitForSeconds(1f);
                            // The skip button stays hidden for the whole round transition.
                            _ui.ShowSkipButton(true);
                        }
                        break;
                    }
                case EReplayItemType.ritWin:
                    {
                        // The finish animation does not end the loop; any records after it still
                        // play.
                        yield return new WaitForSeconds(1f);
                        _ui.PlayFinishAnimation(true);
                        break;
                    }
                case EReplayItemType.ritLose:
                    {
                        yield return new WaitForSeconds(1f);
                        _ui.PlayFinishAnimation(false);
                        break;
                    }
            }

            yield return new WaitForSeconds(0.15f);
            frr = null;
        }
        // Final cleanup: units are destroyed, the slot container is hidden, the replay is disposed
        // and the callback is cleared, so another StartFight needs m_onCreateUnit set again.
        RemoveAllUnit(true, false);
        RemoveCardFrames();
        replay.Dispose();
        replay = null;
        m_onCreateUnit = null;
        _playing = false;
        _pausingForEnter = false;
    }

    /// <summary>
    /// Ends the fight early: it destroys the enter animation object, then either tears down a
    /// running replay or, if none is playing, loads the result level directly.
    /// </summary>
    public void StopFight()
    {
        if (_cardEnter != null && _cardEnter.animation != null)
        {
            if (_cardEnter.animation.isPlaying)
            {
                _cardEnter.animation.Stop();
            }
            Destroy(_cardEnter.gameObject);
            _cardEnter = null;
        }

        if (_playing)
        {
            // Stops every coroutine started on this component, including any unit action started
            // from StartFight.
            StopAllCoroutines();
            _playing = false;
            RemoveAllUnit(true, false);
            RemoveCardFrames();
            _ui.PlayFinishAnimation(_winOrLose);
        }
        else
        {
            LevelLoading.LoadLevel("FightResult", "FightResult");
        }
    }

    /// <summary>
    /// For the aggression side, a card whose name matches a unit already on the grid revives that
    /// unit through ReBirth instead of spawning a new one; defend cards always spawn. A new unit
    /// takes the cell given by its FightPos and replaces any unit reference already in that cell.
    /// </summary>
    public void AddCardUnit(IEntity pCard, bool isAggression)
    {
        if (UnitPrefab == null || pCard == null)
        {
            return;
        }
        if (isAggression)
        {
            for (int x = 0; x < m_AggressionCells.GetLength(0); x++)
            {
                for (int y = 0; y < m_AggressionCells.GetLength(1); y++)
                {
                    if (m_AggressionCells[x, y].Unit != null
                        && m_AggressionCells[x, y].Unit.Card.getName() == pCard.getName())
                    {
                        m_AggressionCells[x, y].Unit.ReBirth(pCard);
                        return;
                    }
                }
            }
        }

        GameObject unitGo = NGUITools.AddChild(gameObject, UnitPrefab);
        if (unitGo == null)
        {
            return;
        }

        FightUnit unit = unitGo.GetComponent<FightUnit>();
        unit.InitCard(pCard, this);
        unit.IsAggressionCard = isAggression;

        //Bind unit and grid.
        int[] idx = PosToIndex(unit.FightPos);
        Cell cell = GetCell(idx, isAggression);
        if (cell != null)
        {
            unit.Anchor = cell.Anchor;
            cell.Unit = unit;
        }

        // Transform values are set relative to this Fight object, which the unit is parented to by
        // AddChild.
        unitGo.transform.localEulerAngles = this.UnitRotate;
        unitGo.transform.localScale = Vector3.one;
        unitGo.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Only unbinds the unit from its cell and anchor; the unit object itself is left alive.
    /// </summary>
    public void RemoveUnit(FightUnit fu)
    {
        if (fu == null)
        {
            return;
        }
        int[] idx = PosToIndex(fu.FightPos);
        Cell cell = GetCell(idx, fu.IsAggressionCard);
        if (cell != null)
        {
            fu.Anchor = null;
            cell.Unit = null;
        }
    }

    /// <summary>
    /// With destroy false the cells are only emptied; onlyDefend true leaves the aggression grid
    /// untouched.
    /// </summary>
    public void RemoveAllUnit(bool destroy, bool onlyDefend = false)
    {
        FightUnit fu = null;
        if (!onlyDefend)
        {
            for (int x = 0; x < m_AggressionCells.GetLength(0); x++)
            {
                for (int y = 0; y < m_AggressionCells.GetLength(1); y++)
                {
                    fu = m_AggressionCells[x, y].Unit;
                    m_AggressionCells[x, y].Unit = null;
                    if (fu != null && destroy)
                    {
                        fu.Dispose();                    
                    }     
                }
            }        
        }

        for (int x = 0; x < m_DefendCells.GetLength(0); x++)
        {
            for (int y = 0; y < m_DefendCells.GetLength(1); y++)
            {
                fu = m_DefendCells[x, y].Unit;
                m_DefendCells[x, y].Unit = null;
                if (fu != null && destroy)
                {
                    fu.Dispose();
                }
            }
        }
    }

    public FightUnit FindUnit(short fightPos, bool isAggression)
    {
        // pos must be 0 to 5: pos 4 gives [1, 1], while any value outside that range indexes past
        // the 2x3 array.
        int[] idx = PosToIndex(fightPos);
        Cell cell = GetCell(idx, isAggression);
        if (cell != null)
        {
            return cell.Unit;
        }
        return null;
    }

    /// <summary>
    /// Searches the aggression grid first, then the defend grid, and sets isAgression to the side
    /// that was searched last. An anchor found nowhere returns zero with the flag false, and a null
    /// anchor returns zero with the flag left unchanged.
    /// </summary>
    public Vector3 FindPosByAnchor(GameObject anchor, ref bool isAgression)
    {
        if (anchor == null)
        {
            return Vector3.zero;
        }

        isAgression = true;
        for (int x = 0; x < m_AggressionCells.GetLength(0); x++)
        {
            for (int y = 0; y < m_AggressionCells.GetLength(1); y++)
            {
                if (m_AggressionCells[x,y].Anchor == anchor)
                {
                    return m_AggressionCells[x,y].Position;
                }
            }
        }

        isAgression = false;
        for (int x = 0; x < m_DefendCells.GetLength(0); x++)
        {
            for (int y = 0; y < m_DefendCells.GetLength(1); y++)
            {
                if (m_DefendCells[x, y].Anchor == anchor)
                {
                    return m_DefendCells[x, y].Position;
                }
            }
        }

        return Vector3.zero;
    }

    public GameObject FindAnchor(short pos, bool isAggression)
    {
        int[] idx = PosToIndex(pos);
        Cell cell = GetCell(idx, isAggression);
        if (cell == null)
        {
            return null;
        }

        return cell.Anchor;
    }

    protected void InitializeAnchors()
    {
        // Each call instantiates a new copy of the slot prefab and rebuilds every cell from its
        // direct children.
        GameObject slots = GameObject.Instantiate(SlotPrefab) as GameObject;
        Transform child = null;
        int x = 0;
        int y = 0;
        string anchorName;
        for (int i = 0; i < slots.transform.childCount; ++i)
        {
            child = slots.transform.GetChild(i);
            anchorName = child.gameObject.name;
            // Expects names of the form LeftAnchor followed by a row digit and a column digit; the
            // digits are read at fixed offsets after the prefix, so LeftAnchor12 maps to [1, 2].
            if (anchorName.IndexOf("LeftAnchor") != -1)
            {
                x = int.Parse(anchorName[10].ToString());
                y = int.Parse(anchorName[11].ToString());
                m_AggressionCells[x, y] = new Cell();
                m_AggressionCells[x, y].Anchor = child.gameObject;
                m_AggressionCells[x, y].Position = child.position;
            }
            else if (anchorName.IndexOf("RightAnchor") != -1)
            {
                // The prefix is one character longer, so the digits sit one position later:
                // RightAnchor02 maps to [0, 2].
                x = int.Parse(anchorName[11].ToString());
                y = int.Parse(anchorName[12].ToString());
                m_DefendCells[x, y] = new Cell();
                m_DefendCells[x, y].Anchor = child.gameObject;
                m_DefendCells[x, y].Position = child.position;
            }
        }

        // Uses aggression cell [1, 0] and defend cell [1, 2] as the span across the field; both
        // must exist, or this line throws.
        _maxDistance = Vector3.Distance(m_AggressionCells[1, 0].Position, m_DefendCells[1, 2].Position);
        // Center is the average of the six row-0 positions, three from each side, hence the
        // division by 6.
        this.Center = new Vector3(0,0,0);
        for (int i = 0; i < 3; i++)
        {
            this.Center.x += m_AggressionCells[0, i].Position.x + m_DefendCells[0, i].Position.x;
            this.Center.y += m_AggressionCells[0, i].Position.y + m_DefendCells[0, i].Position.y;
            this.Center.z += m_AggressionCells[0, i].Position.z + m_DefendCells[0, i].Position.z;
        }
        this.Center.x /= 6f;
        this.Center.y /= 6f;
        this.Center.z /= 6f;
    }

    protected Cell GetCell(int[] Src, bool isAggression)
    {
        if (isAggression)
        {
            return m_AggressionCells[Src[0], Src[1]];
        }

        return m_DefendCells[Src[0], Src[1]];
    }
    protected int[] PosToIndex(short pos)
    {
        // Converts a flat slot number into [row, column]; for example pos 5 gives [1, 2].
        return new int[2] { pos / 3, pos % 3 };
    }

    /// <summary>
    /// An index below 6 readies the aggression unit in that slot, e.g. 4 readies [1, 1]. Any higher
    /// index readies every defend unit and releases the StartFight wait.
    /// </summary>
    private void OnCardsEntered(int index)
    {
        if (index < 6)
        {
            int[] p = new int[2] { index / 3, index % 3 };
            Cell c = GetCell(p, true);

            if (c != null && c.Unit != null)
            {
                c.Unit.ReadyForFight();
            }
        }
        else
        {
            for (int i = 0; i < m_DefendCells.GetLength(0); i++)
            {
                for (int y = 0; y < m_DefendCells.GetLength(1); y++)
                {
                    if (m_DefendCells[i,y] != null && m_DefendCells[i,y].Unit != null)
                    {
                        m_DefendCells[i,y].Unit.ReadyForFight();
                    }
                }
            }
            _pausingForEnter = false;
        }
    }
    private void RemoveCardFrames()
    {
        if (m_AggressionCells != null && m_AggressionCells.GetLength(0) > 0 && m_AggressionCells.GetLength(1) > 0)
        {
            Cell cell = m_AggressionCells[0, 0];
            if (cell != null && cell.Anchor != null)
            {
                // The anchors are children of the instantiated slot object, so this hides that
                // whole container instead of destroying it.
                NGUITools.SetActive(cell.Anchor.transform.parent.gameObject, false);
            }
        }
    }
}
