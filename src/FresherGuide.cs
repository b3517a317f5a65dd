/*
 * Runs the new-player tutorial as a fixed sequence of steps, each tagged with a UI stage and a
 * sub-step; progress is the pair _currentUI and _currentIndex. Screens register the objects a step
 * points at with RegisterTrigger and then call StartGuide with their stage, and the step shows
 * only when that stage is current. A step types out an NPC message and places a mask. Advancing
 * goes through OnNPCDialogClosed, which moves to the next entry and shows it at once when the old
 * step has autoProceed set. Stage 999 marks the guide finished, and the stage is saved per user in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class FresherGuide : MonoBehaviour
{
    private class GuideConfig
    {
        /// <summary>
        /// Instances take their index from this counter in construction order, and the steps array
        /// is built once in that same order, so each index equals the step's array position.
        /// </summary>
        private static int _counter = 0;

        public int index;
        public int uiStep;
        public int subStep;
        public string message;
        /// <summary>
        /// needClick shows the continue button after the message and moves the mask to (0, 600,
        /// -40); autoProceed makes advancing display the next step immediately.
        /// </summary>
        public bool needClick;
        public bool autoProceed;
        public int align;

        public GameObject trigger;
        /// <summary>
        /// Viewport position of the trigger, stored by RegisterTrigger so that ShowGuide can place
        /// the mask over it through a different camera.
        /// </summary>
        public Vector3 maskPos;

        public GuideConfig(int uiStep, int subStep, bool click, bool auto, int align, string msg = "")
        {
            this.index = _counter++;
            this.uiStep = uiStep;
            this.subStep = subStep;
            this.message = msg;
            this.needClick = click;
            this.autoProceed = auto;
            this.align = align;

            this.maskPos = Vector3.zero;
        }
    }

    public class Stage
    {
        public const int Defeat = 0;
        public const int FormationSet = 1;
        public const int BagSell = 2;
        public const int CardEvolve = 7;
    }

    public class E_GuildType
    {
        public const int Guild_MainUI = 0;
    }

    private GuideConfig[] _steps;

    public static FresherGuide Instance;
    public GameObject NPC;
    public UILabel lblTip;
    public GameObject Mask;
    public GameObject DragMask;
    public GameObject btnContinue;

    private int _currentUI;
    private int _currentIndex;
    private bool _inited;

    void Awake()
    {
        if (Instance)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            Instance = this;

            // 999 is the finished marker tested by Finished, and -1 means there is no current
            // step.
            _currentUI = 999;
            _currentIndex = -1;
            _inited = false;

            // Entry order is the order in which the guide advances. Stages interleave, so the
            // player moves between screens (for example stage 1, then 8, then back to 1), and each
            // change of uiStep updates _currentUI as the guide advances.
            _steps = new GuideConfig[] 
            {
                
                new GuideConfig(0, 0, true, true, 0,
                                                "英雄，欢迎来到《多塔兄弟》！我是职业辅助冰女，现在由我来辅助你开始多塔征途！"),

                new GuideConfig(0, 1, false, false, 0,
                                                "在这近卫和天灾纷争不休的世界里，倚众欺寡才是王道，赶紧组建一支队伍吧！"),

                new GuideConfig(1, 0, true, true, 0,
                                                "队长已经就位，快为你的队长添加帮手吧！"),

                new GuideConfig(1, 1, false, false, 0,
                                                string.Empty), 

                new GuideConfig(8, 0, false, true, 0,
                                                string.Empty), 

                new GuideConfig(8, 1, false, true, 0,
                                                string.Empty), 

                new GuideConfig(8, 2, false, false, 0,
                                                string.Empty), 
                new GuideConfig(1, 2, false, false, 0,
                                                string.Empty),

                new GuideConfig(0, 2, false, false, 0,
                                                "副本是金币和经验的重要产出途径，也是英雄你大展身手的野外战场。"),

                new GuideConfig(3, 0, false, false, 0,
                                                string.Empty),

                new GuideConfig(4, 0, true, true, 0,
                                                "敏捷、智力型英雄擅长输出与治愈，最好放在后排。力量型英雄血量较高，适合放前排承受伤害。拖拽卡牌即可改变其位置。"),

                new GuideConfig(4, 1, false, true, 0,
                                                string.Empty),

                new GuideConfig(4, 2, false, false, 0,
                                                string.Empty), 

                new GuideConfig(5, 0, false, false, 0,
                                                string.Empty), 

                new GuideConfig(3, 1, false, false, 0,
                                                "副本会依次开放。最新的副本会特别显示，有新副本开放一定要记得去打。"),

                new GuideConfig(4, 3, false, false, 0,
                                                string.Empty),

                new GuideConfig(6, 0, false, false, 0,
                                                string.Empty),

                new GuideConfig(7, 0, true, true, 0,
                                                "升级是提升卡牌能力最直接的方式，可通过吞噬材料卡牌获取经验来升级。"),

                new GuideConfig(7, 1, false, false, 0,
                                                string.Empty),

                new GuideConfig(8, 3, false, true, 0,
                                                string.Empty),

                new GuideConfig(8, 4, false, false, 0,
                                                string.Empty),

                new GuideConfig(7, 2, false, false, 0,
                                                string.Empty),

                new GuideConfig(8, 5, false, true, 0,
                                                string.Empty),

                new GuideConfig(8, 6, false, false, 0,
                                                string.Empty),

                new GuideConfig(7, 3, false, false, 0,
                                                string.Empty),

                new GuideConfig(7, 4, false, false, 0,
                                                "满级卡牌不能再升级，但进化可将满级卡牌再提升一个档次！马上进化这张卡牌吧！"),

                new GuideConfig(9, 0, false, false, 0,
                                                string.Empty),

                new GuideConfig(8, 7, false, true, 0,
                                                string.Empty),

                new GuideConfig(8, 8, false, true, 0,
                                                string.Empty),

                new GuideConfig(9, 1, false, false, 0,
                                                string.Empty),

                new GuideConfig(9, 2, false, false, 0,
                                                string.Empty),

                new GuideConfig(0, 3, false, false, 0,
                                                "英雄，你真是天赋异禀！现在，让我们去副本验证一下卡牌进化后的战斗力吧！"),

                new GuideConfig(3, 2, false, false, 0,
                                                string.Empty),

                new GuideConfig(4, 4, false, false, 0,
                                                string.Empty),

                new GuideConfig(5, 1, false, false, 0,
                                                string.Empty),

                new GuideConfig(3, 3, false, false, 0,
                                                string.Empty),

                new GuideConfig(0, 4, false, false, 0,
                                                "卡牌品质越好，属性就越好。祭坛是获取高品质卡牌最便捷的地方，赶紧去试试手气！"),

                new GuideConfig(10, 0, false, false, 0,
                                                string.Empty),

                new GuideConfig(10, 1, false, true, 0,
                                                string.Empty),

                new GuideConfig(10, 2, false, false, 0,
                                                string.Empty),

                new GuideConfig(0, 5, false, false, 0,
                                                "只要每天登录游戏，就有大量奖励等你来领！现在就去领取属于你的奖励吧！"),

                new GuideConfig(12, 0, false, true, 0,
                                                string.Empty),

                new GuideConfig(12, 1, false, false, 0,
                                                string.Empty),

                new GuideConfig(0, 7, false, false, 0,
                                                "英雄，新手任务对你来说已经太过简单！《多塔兄弟》世界里其他更具挑战的任务才能与你的天赋与能力匹配！祝你早日成为大神！"),
            };
        }
    }

    public void LoadGuide()
    {
        // Runs once per instance; later calls return immediately.
        if (_inited)
        {
            return;
        }

        _inited = true;

        EvdeRo.IPlayerManager pm = EvdeRo.EvdeRoCore.getCore().getPlayerManager();
        if (pm != null)
        {
            EvdeRo.IEntity myself = pm.getMyPlayerEntity();
            if (myself != null)
            {
                EvdeRo.ICtrler basectrl = myself.findCtrler("PlayerBaseInfo");
                if (basectrl != null)
                {
                    ushort level = basectrl.getProperty().getUShort("Level");
                    // Players at level 3 or higher skip the tutorial: Dispose marks it finished
                    // and removes its objects.
                    if (level >= 3)
                    {
                        Dispose();
                        return;
                    }
                }
            }
        }

        int uid = EvdeRo.EvdeRoCore.getCore().getAccount().getUserId();
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a new user starts at stage 0 and
        // index 0; a stored 999 keeps the guide finished.
        _currentUI = PlayerPrefs.GetInt("GuideStage_" + uid.ToString());
        // Resumes at sub-step 0 of the saved stage; if that stage has no sub-step 0, the index
        // stays -1 and nothing shows.
        if (_currentUI >= 0 && _currentUI != 999)
        {
            GuideConfig gc = this.FindConfig(_currentUI, 0);
            if (gc != null)
            {
                _currentIndex = gc.index;
            }
        }
    }

    private void Dispose()
    {
        _currentUI = 999;
        _currentIndex = -1;

        if (Mask != null)
        {
            Destroy(Mask);
            Mask = null;
        }

        if (NPC != null)
        {
            Destroy(NPC);
            NPC = null;
        }

        // Also clears NGUI's generic event handler, which receives a copy of every UI event.
        UICamera.genericEventHandler = null;
    }

    public void RegisterTrigger(int ui, int step, GameObject trigger)
    {
        if (trigger == null)
        {
            return;
        }

        GuideConfig gc = this.FindConfig(ui, step);
        if (gc == null)
        {
            return;
        }

        // Steps already passed keep their old trigger; registering only matters for the current
        // step or a later one.
        if (_currentIndex > gc.index)
        {
            return;
        }

        Camera cam = NGUITools.FindCameraForLayer(trigger.layer);
        if (cam == null)
        {
            return;
        }

        Vector3 worldPos = trigger.transform.position;

        // Stored in viewport coordinates (0 to 1 across the trigger's camera) so ShowGuide can
        // convert it back with the guide's own camera.
        gc.maskPos = cam.WorldToViewportPoint(worldPos);
        gc.trigger = trigger;
    }

    public void StartGuide(int stage)
    {
        if (Finished)
        {
            return;
        }

        // A screen can only start the guide for its own stage; calls from other screens are
        // ignored.
        if (_currentUI != stage)
        {
            return;
        }

        if (_currentIndex >= 0 && _currentIndex < _steps.Length)
        {
            GuideConfig gc = _steps[_currentIndex];
            ShowGuide(gc);
        }
    }

    public void Close()
    {
        if (NPC != null)
        {
            NGUITools.SetActive(NPC, false);
        }
        if (Mask != null)
        {
            NGUITools.SetActive(Mask, false);
        }
        if (btnContinue != null)
        {
            NGUITools.SetActive(btnContinue, false);
        }
    }

    public void ShowMask(int stage)
    {
        if (Mask != null && stage == _currentUI)
        {
            // This is the same off-top position that ShowGuide uses for click-to-continue steps.
            Mask.transform.localPosition = new Vector3(0, 600, -40);
            NGUITools.SetActiveSelf(Mask, true);
        }
    }

    /// <summary>
    /// True only for the 999 marker, which Awake sets, Dispose sets and LoadGuide can load from
    /// PlayerPrefs; a fresh instance therefore reports finished until LoadGuide runs.
    /// </summary>
    public bool Finished
    {
        get
        {
            if (_currentUI == 999)
            {
                return true;
            }

            return false;
        }
    }

    public int CurrentStage
    {
        get
        {
            return _currentUI;
        }
    }

    public int CurrentIndex
    {
        get
        {
            return _currentIndex;
        }
    }

    public void Goto(int stage, int subStep)
    {
        // Only jumps within the current stage; a different stage is ignored.
        if (stage != _currentUI || (stage == 9 && _currentUI == 7))
        {
            return;
        }

        // Example: Goto(7, 0) finds the step with uiStep 7 and subStep 0, which is index 17 in the
        // array, and shows it.
        GuideConfig gc = this.FindConfig(stage, subStep);
        if (gc == null)
        {
            return;
        }

        _currentUI = stage;
        _currentIndex = gc.index;

        this.StartGuide(stage);
    }

    public void Next()
    {
        // Advancing goes through the same path as closing the NPC message, including auto-showing
        // the next step.
        OnNPCDialogClosed(null);
    }

    private GuideConfig FindConfig(int ui, int step)
    {
        GuideConfig gc = null;

        for (int i = 0; i < _steps.Length; ++i)
        {
            // Returns the first match, or null if no step has that stage and sub-step.
            if (_steps[i].uiStep == ui && _steps[i].subStep == step)
            {
                gc = _steps[i];
                break;
            }
        }

        return gc;
    }

    private void ShowGuide(GuideConfig gc)
    {
        if (gc == null)
        {
            return;
        }

        // Steps with an empty message show no NPC; only the mask logic below runs for them.
        if (gc.message != string.Empty && NPC != null)
        {
            NGUITools.SetActive(NPC, true);

            if (btnContinue != null)
            {
                NGUITools.SetActive(btnContinue, false);
            }

            StartCoroutine(NPCTalkingCo(gc.message, gc.needClick));
        }

        // Step (4, 1) is the drag step: it shows DragMask instead of the normal mask.
        if (gc.uiStep == 4 && gc.subStep == 1)
        {
            // drag tips
            if (DragMask != null)
            {
                NGUITools.SetActive(DragMask, true);
            }
            if (Mask != null)
            {
                NGUITools.SetActiveSelf(Mask, false);
            }
        }
        else
        {
            if (DragMask != null)
            {
                NGUITools.SetActive(DragMask, false);
            }

            if (Mask != null)
            {
                if (gc.needClick)
                {
					Mask.transform.localPosition = new Vector3(0f, 600f, -40f);
                }
                else if (gc.trigger != null)
                {
                    // The mask lives on the guide's layer, so the trigger's viewport position is
                    // turned back into world space with that layer's camera; z -0.2 sets the
                    // mask's depth.
                    Camera cam = NGUITools.FindCameraForLayer(gameObject.layer);
                    if (cam != null)
                    {
                        Vector3 worldPos = cam.ViewportToWorldPoint(gc.maskPos);
                        worldPos.z = -0.2f;
                        Mask.transform.position = worldPos;
                    }
                }
                else
                {
                    Debug.LogError("Ignore [" + gc.uiStep + ", " + gc.subStep + "] guide as the trigger is null, and automatically go to the next step!");
                    // Such steps are skipped; Next advances, and if the skipped step has
                    // autoProceed set, it also shows the following step.
                    this.Next();
                    return;
                }

                NGUITools.SetActiveSelf(Mask, true);
            }
        }
    }

    private System.Collections.IEnumerator NPCTalkingCo(string msg, bool needClick)
    {
        if (lblTip != null)
        {
            // Reveals the message over at most 100 frames, d characters per frame, with d = length
            // / 100 + 1. Example: a 30-character message gives d = 1, so it shows 2, 3, and so on
            // up to 30 characters, then j reaches 30 and the loop stops.
            int frames = 100;

            int len = msg.Length;
            int d = len / frames + 1;

            int i = 0, j = d;
            while (i < frames)
            {
                if (j >= len)
                {
                    j = len;
                    break;
                }

                lblTip.text = msg.Substring(0, j + 1);

                j += d;
                yield return null;
                i++;
            }
        }

        // After typing finishes, the continue button appears only for steps that need a click.
        if (btnContinue != null)
        {
            if (!needClick)
            {
                NGUITools.SetActive(btnContinue, false);
            }
            else
            {
                NGUITools.SetActive(btnContinue, true);
            }
        }
    }

    private void OnNPCDialogClosed(GameObject go)
    {
        GuideConfig gc = null;
        if (_currentIndex >= 0 && _currentIndex < _steps.Length)
        {
            gc = _steps[_currentIndex];
        }

        if (gc == null)
        {
            return;
        }

        if (NPC != null)
        {
            //hide it directly to avoid affecting the following node touch..
            AnimatedAlpha aa = NPC.GetComponent<AnimatedAlpha>();
            if (aa != null)
            {
                aa.alpha = 0.0f;
            }
            NGUITools.SetActive(NPC, false);
        }

        // autoProceed is read from the step being left, and it decides whether the next step shows
        // right away.
        bool auto = gc.autoProceed;
        this._currentIndex++;
        Debug.Log("Fresher guide proceed : " + _currentIndex + ", auto : " + auto);
        if (_currentIndex >= 0 && _currentIndex < _steps.Length)
        {
            gc = _steps[_currentIndex];
            if (gc.uiStep != _currentUI)
            {
                _currentUI = gc.uiStep;

                // Reaching stage 1 saves 999 for this user, so on a later LoadGuide the guide
                // starts out finished.
                if (_currentUI == 1)
                {
                    int uid = EvdeRo.EvdeRoCore.getCore().getAccount().getUserId();
                    PlayerPrefs.SetInt("GuideStage_" + uid.ToString(), 999);
                    PlayerPrefs.Save();
                }
            }

            if (auto)
            {
                this.ShowGuide(gc);
            }
        }
        else if (_currentIndex >= _steps.Length)
        {
            // Running past the last step ends the guide.
            this.Dispose();
        }

    }

    private void OnTriggerClicked(GameObject go)
    {
        // The step is read before advancing, so the click goes to the trigger of the step that was
        // shown.
        GuideConfig gc = _steps[_currentIndex];

        this.OnNPCDialogClosed(go);

        if (gc.trigger != null)
        {
            // Forwards the click to the real control under the mask; DontRequireReceiver avoids an
            // error if that control has no OnClick.
            gc.trigger.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        }
    }
}
