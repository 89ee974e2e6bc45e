/*
 * Runs the victory screen after a battle is won. OnEnable hides the result parts, swaps the scene
 * music for the victory sound and starts Lighting, which fades in a light sprite and then starts
 * BeVictoryDisplay. That coroutine saves the stars and fills the title, star marks and gold
 * digits, calls ButtonShare to choose between the share and Next buttons, and on a first win may
 * start a guide coroutine by name. Each guide stops time, shows plot dialogue until the plot
 * reports it can end, then runs BattleReturn. MainUI.instance.isAni is shared by BattleReturn and
 * GoToSkill as a gate against repeated presses.
 */
using UnityEngine;
using System.Collections;

public class Victory : MonoBehaviour {

    #region 显示金币
    public tk2dTextMesh textGold;

    #endregion

    #region 胜利画面显示 左下   暂时废弃
    public GameObject bottomVictory1;
    #endregion

    #region 胜利特效显示
    public GameObject textResult;
    public GameObject s_Light;
    public GameObject fire_Effect;
    public GameObject buttonNext;       //下一关
    public GameObject buttonReturn;
    
    public GameObject buttonShare;      //分享
    //成就

    public GameObject achieveBottom;
    public GameObject achieve;
    public tk2dTextMesh t_Achieve;
    public tk2dTextMesh t_Level;    //显示关卡名

    public GameObject beginEffect;

    public GameObject endEffect;

    //新
    public Transform[] s_Levels;
    private Vector3[] pos1;
    private Vector3 pos2;
    private Vector3[] pos3;
    public VictoryText[] victoryTexts;
    public GameObject frame;
    public Transform frame_Main;        //胜利面板的大框
    public Transform frame_Bottom;
    public Transform frame_Bar;

    public GameObject t_Gold;           //显示 或 隐藏获得金币 (已经获得了3倍金币的话则不显示)
    public tk2dSprite[] t_GoldCount;    //金币的显示

    public GameObject buyProp;          //购买道具的提示
    #endregion

    public Animator aniVictory;

    /// <summary>
    /// 第一次胜利的时候
    /// </summary>
    public bool IfFirstWin = false;

    public tk2dSprite s_Level;
    public tk2dTextMesh t_title;

    public GameObject t_ShareReward;           //是否可以看三倍获取的道具

    public tk2dSprite s_Reward;         //分享后获得的道具

    /// <summary>
    /// Set only by ButtonShare on a first win, and read by ShareDone to grant the matching item.
    /// </summary>
    private Reward reward;

    public GameObject tips_ShareReward;     //提示获得奖励
    public tk2dSprite s_ShareReward;        //显示分享后的奖励道具

    /// <summary>
    /// Wraps the level into 30 slots of six stages per chapter. For example, level 14 gives i = 13
    /// and j = 2, so the title is chapter three, second stage, and level 31 wraps back to chapter
    /// one, first stage. For level 0 or below, C#'s % gives a negative i, no case matches, and the
    /// result is empty.
    /// </summary>
    string GetTitleName() {
        int i = (SceneManager.instance.level - 1) % 30;
        int j = i / 6;
        string s = string.Empty;
        switch (j)
        {
            case 0: s = "第一章"; break;
            case 1: s = "第二章"; break;
            case 2: s = "第三章"; break;
            case 3: s = "第四章"; break;
            case 4: s = "第五章"; break;
        }
        switch (i)
        {
            case 0: s += " 第一关 机甲疯涌"; break;
            case 1: s += " 第二关 风驰沙场"; break;
            case 2: s += " 第三关 猩红吕布"; break;
            case 3: s += " 第四关 魔鬼步伐"; break;
            case 4: s += " 第五关 火力全开"; break;
            case 5: s += " 第六关 机甲女王"; break;
                    
            //第二章
            case 6: s += " 第一关 后方遭袭";break;
            case 7:s += " 第二关 超级炮灰"; break;
            case 8: s += " 第三关 沐浴美姬"; break;
            case 9:s += " 第四关 一代泪神"; break;
            case 10:s += " 第五关 将军选美"; break;
            case 11:s += " 第六关 复仇装甲"; break;

            //第三章
            case 12:s += " 第一关 卷土重来"; break;
            case 13:s += " 第二关 不近女色"; break;
            case 14:s += " 第三关 重生美神"; break;
            case 15:s += " 第四关 妖气弥漫"; break;
            case 16:s += " 第五关 群魔乱舞"; break;
            case 17:s += " 第六关 邪恶妖师";break;

            //第四章
            case 18:s += " 第一关 悍将出征"; break;
            case 19:s += " 第二关 悦己者容"; break;
            case 20:s += " 第三关 高冷男神"; break;
            case 21:s += " 第四关 环保精神"; break;
            case 22:s += " 第五关 董卓来电"; break;
            case 23:s += " 第六关 流沙美姬"; break;

            //第五章
            case 24: s += " 第一关 机甲婚礼"; break;
            case 25: s += " 第二关 心的约定"; break;
            case 26: s += " 第三关 狡诈大师"; break;
            case 27: s += " 第四关 穷途末路"; break;
            case 28: s += " 第五关 毁灭计时"; break;
            case 29: s += " 第六关 魔王战车"; break;
        }
        return s;
    }
    /// <summary>
    /// Stops time so the game stays paused behind the dialogue. The loop then polls once per frame;
    /// frame yields keep running at timeScale 0, while scaled waits would not.
    /// </summary>
    IEnumerator FirstWin()
    {
        RoleDialogue[] dialogueLines = new RoleDialogue[1];
        RoleDialogue line = new RoleDialogue();
        line.rolePos = Role.YuRou;
        line.name = "雨柔";
        line.content = "将军,成功清理吕布爪牙。据说技能商店开放了，我们快去看看吧！";
        dialogueLines[0] = line;

        Time.timeScale = 0;

        SceneManager.instance.plot.gameObject.SetActive(true);
        SceneManager.instance.plot.GuideWin(dialogueLines);

        while (!SceneManager.instance.plot.bCanEnd)
        {
            yield return 0;
        }
        MainUI.instance.FinishWinGuide();

        // BattleReturn puts the time scale back to 1 before it leaves the battle.
        StartCoroutine("BattleReturn");
    }
    /// <summary>
    /// Runs like FirstWin, but shows the second-win guide and also closes the current UI guide step
    /// before leaving.
    /// </summary>
    IEnumerator SecondWin()
    {
        RoleDialogue[] dialogueLines = new RoleDialogue[1];
        RoleDialogue line = new RoleDialogue();
        line.rolePos = Role.YuRou;
        line.name = "雨柔";
        line.content = "将军将军！子龙将军前来助阵了，咱们快去迎接他吧！";
        dialogueLines[0] = line;

        Time.timeScale = 0;

        SceneManager.instance.plot.gameObject.SetActive(true);
        SceneManager.instance.plot.GuideSecondWin(dialogueLines);

        while (!SceneManager.instance.plot.bCanEnd)
        {
            yield return 0;
        }
        MainUI.instance.FinishSecondWinGuide();
        MainUI.instance.FinishUIGuideStep();
        
        StartCoroutine("BattleReturn");
    }
    /// <summary>
    /// Passes no dialogue lines, so the plot's GuideChaTwo is left to show its own content. Chapter
    /// two is activated in MainUI before the plot opens.
    /// </summary>
    IEnumerator GuideChaTwo()
    {
        Time.timeScale = 0;
        MainUI.instance.ActiveChaTwo();

        SceneManager.instance.plot.gameObject.SetActive(true);
        SceneManager.instance.plot.GuideChaTwo();

        while(!SceneManager.instance.plot.bCanEnd)
        {
            yield return 0;
        }

        StartCoroutine("BattleReturn");
    }
    /// <summary>
    /// Reuses the second-win plot display with a different line. The normal difficulty is unlocked
    /// before the wait, so it is recorded even though the player is still reading.
    /// </summary>
    IEnumerator GuideDegreeNormal()
    {  
        RoleDialogue[] dialogueLines = new RoleDialogue[1];
        RoleDialogue line = new RoleDialogue();
        line.rolePos = Role.YuRou;
        line.name = "雨柔";
        line.content = "将军，普通模式开启啦，让我们迎接更加疯狂的挑战吧！";
        dialogueLines[0] = line;

        Time.timeScale = 0;

        SceneManager.instance.plot.gameObject.SetActive(true);
        SceneManager.instance.plot.GuideSecondWin(dialogueLines);
        // Called after the plot starts, so the unlock takes effect while the dialogue is still on
        // screen.
        MainUI.instance.ActiveDegreeNormal();

        while (!SceneManager.instance.plot.bCanEnd)
        {
            yield return 0;
        }
        StartCoroutine("BattleReturn");
    }
    /// <summary>
    /// Shows both buttons, which overrides the choice ButtonShare made between share and Next.
    /// </summary>
    public void ChangeButton()
    {
        buttonNext.SetActive(true);
        buttonReturn.SetActive(true);
    }

    /// <summary>
    /// On a first win, the share button takes the place of Next and one reward item is rolled and
    /// previewed. Otherwise the normal Next button is restored and the reward preview is hidden.
    /// </summary>
    void ButtonShare()
    {
        if(IfFirstWin)
        {
            buttonShare.SetActive(true);
            buttonNext.SetActive(false);

            t_ShareReward.SetActive(true);

            reward = new Reward();
            // The integer Random.Range leaves out its upper bound, so the roll is one of the enum
            // values 1, 2 or 3. A type not listed in the switch leaves the preview sprite
            // unchanged.
            reward.rewardType = (RewardType)Random.Range(1, 4);
            reward.rewardCount = 1;
            switch(reward.rewardType)
            {
                case RewardType.Drumstick:
                    s_Reward.SetSprite("Drumstick");
                    break;
                case RewardType.Shield:
                    s_Reward.SetSprite("Shield");
                    break;
                case RewardType.SpeSkill:
                    s_Reward.SetSprite("SpeAttack");
                    break;
            }
        }
        else
        {
            buttonShare.SetActive(false);
            buttonNext.SetActive(true);

            t_ShareReward.SetActive(false);
        }
    }
    /// <summary>
    /// The isAni flag works as a lock: while it is false, a call does nothing. A second press
    /// during the 0.1 s wait is therefore ignored.
    /// </summary>
    IEnumerator BattleReturn()
    {
        if (MainUI.instance.isAni)
        {
            MainUI.instance.isAni = false;
            SoundManager.instance.PlaySound(SoundType.ButtonNormal);
            // Time scale is restored before the scaled wait, since the guides stop time before
            // they return here.
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.1f);
            MainUI.instance.isAni = true;

            SceneManager.instance.ExitBattle();
        }


    }
    /// <summary>
    /// Moves to the next stage, capped at 6. For example, curLevel 6 stays 6 and reloads that
    /// stage. Time is restored first, since a guide may have left it at 0.
    /// </summary>
    public void BattleNext()
    {
        Time.timeScale = 1;
        MainUI.instance.curLevel = Mathf.Clamp(MainUI.instance.curLevel + 1, 0, 6);
        MainUI.instance.LoadBattle();
    }
    /// <summary>
    /// Uses the same isAni gate as BattleReturn. DontRequireReceiver keeps SendMessage from raising
    /// an error when nothing handles BattleToSkill.
    /// </summary>
    IEnumerator GoToSkill()
    {
        if (MainUI.instance.isAni)
        {
            MainUI.instance.isAni = false;
            Time.timeScale = 1;
            SoundManager.instance.PlaySound(SoundType.ButtonNormal);
            yield return new WaitForSeconds(0.1f);
            MainUI.instance.isAni = true;
            MainUI.instance.SendMessage("BattleToSkill", SendMessageOptions.DontRequireReceiver);
        }
    }
    /// <summary>
    /// Shows the result: the level's title, its stars (saved, best kept), the gold won, then the
    /// share or Next button; the first win of a level that a guide speaks of starts that guide.
    /// </summary>
    IEnumerator BeVictoryDisplay()
    {
        int level = SceneManager.instance.level;
        // One star is lost for each rebirth, down to one.
        int stars = Mathf.Clamp(3 - SceneManager.instance.useReborn, 1, 3);
        // Must be read before WinLevel saves this win. Read afterwards, the stored stars would no
        // longer show whether the level had been cleared before.
        IfFirstWin = MainUI.instance.GetLevelStar(level) == 0;
        string guide = IfFirstWin ? MainUI.instance.GetLevelGuide(level) : null;
        MainUI.instance.WinLevel(level, stars);

        textResult.SetActive(true);
        t_title.text = GetTitleName();
        // Mark i shows the check when i < stars, otherwise both halves of the cross. With 2 stars,
        // marks 0 and 1 are checks and mark 2 is a cross.
        for (int i = 0; i < victoryTexts.Length; i++)
        {
            victoryTexts[i].s_Right.SetActive(i < stars);
            victoryTexts[i].s_Wrong_R.SetActive(i >= stars);
            victoryTexts[i].s_Wrong_L.SetActive(i >= stars);
        }
        t_Gold.SetActive(true);
        // Each digit becomes a sprite name, so 250 fills the first three slots with Num2, Num5 and
        // Num0 and hides the rest. Digits past the last slot are dropped.
        string gold = MainUI.winGold.ToString();
        for (int i = 0; i < t_GoldCount.Length; i++)
        {
            t_GoldCount[i].gameObject.SetActive(i < gold.Length);
            t_GoldCount[i].SetSprite(i < gold.Length ? "Num" + gold[i] : "");
        }
        achieveBottom.SetActive(true);
        ButtonShare();
        // Waits one frame so the filled panel is drawn before a guide can stop time.
        yield return 0;

        if (guide != null)
        {
            StartCoroutine(guide);
        }
    }
    /// <summary>
    /// Grants the item rolled in ButtonShare, swaps the share button back to Next, and shows the
    /// reward tip. The 1.5 s wait runs on scaled time, so it stalls while timeScale is 0.
    /// </summary>
    IEnumerator ShareDone()
    {
        switch(reward.rewardType)
        {
            case RewardType.Drumstick:
                MainUI.instance.GetShareReward(ShopItemType.Drumstick,true);
                s_ShareReward.SetSprite("Drumstick");
                break;
            case RewardType.Shield:
                MainUI.instance.GetShareReward(ShopItemType.Shield, true);
                s_ShareReward.SetSprite("Shield");
                break;
            case RewardType.SpeSkill:
                MainUI.instance.GetShareReward(ShopItemType.SpeAttack, true);
                s_ShareReward.SetSprite("SpeAttack");
                break;
        }

        tips_ShareReward.SetActive(true);
        buttonShare.SetActive(false);
        buttonNext.SetActive(true);

        t_ShareReward.SetActive(false);

        yield return new WaitForSeconds(1.5f);
        tips_ShareReward.SetActive(false);
    }
    /// <summary>
    /// Runs each time the panel is enabled. The result parts start hidden so that Lighting and
    /// BeVictoryDisplay can reveal them in order.
    /// </summary>
    void OnEnable()
    {
        textResult.SetActive(false);
        achieveBottom.SetActive(false);
        beginEffect.SetActive(false);


        if(SceneManager.instance.audio.isPlaying)
        {
            SceneManager.instance.audio.Stop();
        }
        SoundManager.instance.PlaySound(SoundType.BattleVictory);

        s_Light.SetActive(false);
       // Started by name, so it can also be stopped by name. Unity stops it when this object is
       // disabled.
       StartCoroutine("Lighting");

       aniVictory.speed = 2;
       // Uses MainUI.curLevel, while the analytics call below reports SceneManager.level.
       MainUI.instance.FinishLevelDialogue(MainUI.instance.curLevel);
       Umeng.GA.FinishLevel(SceneManager.instance.level.ToString());
    }
    /// <summary>
    /// After 0.8 s the fire appears, and 0.3 s later the light appears. The light's alpha then
    /// steps by i * 0.05 over 21 frames, from 0 at i = 0 to 1 at i = 20.
    /// </summary>
    IEnumerator Lighting()
    {
        yield return new WaitForSeconds(0.8f);
        fire_Effect.SetActive(true);
        yield return new WaitForSeconds(0.3f);
        s_Light.SetActive(true);

        Color startColor = new Color(1f,1f,1f,1f);
        Color endColor = new Color(1f,1f,1f,0f);

        for (int i= 0; i<21; i++)
        {
            s_Light.GetComponent<tk2dSprite>().color = Color.Lerp(endColor, startColor, i * 0.05f);
            yield return 0;
        }

        // Closes the first-kill guide steps before the result display starts.
        if(MainUI.instance.isFirstKill)
        {
            MainUI.instance.FinishUIGuideStep();
            MainUI.instance.FinishFirstWinGuide();
        }

        // Starts the display about 1.1 s of scaled time plus 21 frames after the panel is enabled.
        StartCoroutine("BeVictoryDisplay");

        // Spins the light 0.5 degrees per frame with no exit. The loop ends only when the
        // coroutine is stopped or the object is disabled.
        while(true)
        {
            s_Light.transform.Rotate(0,0,-0.5f);
            yield return 0;
        }
        
    }
}
