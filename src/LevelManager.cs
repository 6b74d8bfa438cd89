/*
 * Keeps the player's star, gem and diamond totals and decides which level buttons are shown. When
 * the scene starts it restores both from save data, and after each change to the totals it hands
 * the manager to SaveSystem.SavePlayer. Awake keeps a single instance alive across scene loads.
 * Start then reads one shared save for the totals and the levels 11–20 flag, plus a separate save
 * for each level from 2 to 20 that decides whether that level's buttons show. The public methods
 * add currency, open info pop-ups, and reveal buttons as levels unlock. They also spend a fixed
 * price, either to set one of the s1–s20 flags or to buy levels 11–20, switching the confirm,
 * success and error pop-ups as they go.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    //item states
    public int s1;
    /// <summary>
    /// With s1 above, each of s1 to s20 starts at 0 and is set to 1 only by the matching
    /// RemoveGoods method after a successful payment. Nothing in this class sets one back to 0.
    /// </summary>
    public int s2;
    public int s3;
    public int s4;
    public int s5;
    public int s6;
    public int s7;
    public int s8;
    public int s9;
    public int s10;

    public int s11;
    public int s12;
    public int s13;
    public int s14;
    public int s15;
    public int s16;
    public int s17;
    public int s18;
    public int s19;
    public int s20;

    /// <summary>
    /// Purchase flag for levels 11 to 20, set to 1 by a successful Buy11_21Levels. Start and
    /// ActivateButton11 replace it with the value from the shared save. Level 11's buttons show
    /// only while it equals 1.
    /// </summary>
    public int levels11_20 = 0;

    //current stars amount
    public int starCount;
    /// <summary>
    /// Not a running total. The RemoveGoods methods and Buy11_21Levels store their star price here
    /// before comparing and subtracting it. AddStars takes a parameter of the same name that hides
    /// this field, so adding stars leaves it untouched.
    /// </summary>
    public int starsToAdd;
    //current gems amount
    public int gemCount;
    /// <summary>
    /// Holds the gem price of the last upgrade or purchase attempt, written even when the attempt
    /// fails. AddGems's parameter of the same name hides it.
    /// </summary>
    public int gemsToAdd;
    //current diamonds amount
    public int diamondCount;
    /// <summary>
    /// Diamond price of the last attempt: 9 for a level upgrade, 150 for the levels 11–20 purchase.
    /// AddDiamonds's parameter of the same name hides it.
    /// </summary>
    public int diamondsToAdd;

    //text to display stars
    public Text starText;
    //text to display gems
    public Text gemText;
    //text to display diamonds
    public Text diamondText;

    //levels
    //level 2
    public int level2State;
    public int level2State_s;
    /// <summary>
    /// Level buttons come in pairs, plain and _s. Every place in this class that shows or hides one
    /// does the same to the other, so both must be assigned in the inspector or the SetActive call
    /// on the unassigned one fails.
    /// </summary>
    public GameObject button2;
    public GameObject button2_s;
    //level 3
    public int level3State;
    public int level3State_s;
    public GameObject button3;
    public GameObject button3_s;
    //level 4
    public int level4State;
    public int level4State_s;
    public GameObject button4;
    public GameObject button4_s;
    /// <summary>
    /// Despite its number, this forward pair is switched together with level 3's buttons, in Start
    /// and in ActivateButton3, and never by level 4's state.
    /// </summary>
    public GameObject button4_forward;
    public GameObject button4_forward_s;
    //level 5
    public int level5State;
    public int level5State_s;
    public GameObject button5;
    public GameObject button5_s;
    //level 6
    public int level6State;
    public int level6State_s;
    public GameObject button6;
    public GameObject button6_s;
    //level 7
    public int level7State;
    public int level7State_s;
    public GameObject button7;
    public GameObject button7_s;
    /// <summary>
    /// Switched together with level 6's buttons, in Start and ActivateButton6, not by level 7's
    /// state.
    /// </summary>
    public GameObject button7_forward;
    public GameObject button7_forward_s;
    //level 8
    public int level8State;
    public int level8State_s;
    public GameObject button8;
    public GameObject button8_s;
    //level 9
    public int level9State;
    public int level9State_s;
    public GameObject button9;
    public GameObject button9_s;
    //level 10
    public int level10State;
    public int level10State_s;
    public GameObject button10;
    public GameObject button10_s;
    /// <summary>
    /// Switched together with level 9's buttons, in Start and ActivateButton9, not by level 10's
    /// state.
    /// </summary>
    public GameObject button10_forward;
    public GameObject button10_forward_s;

    //level 11
    public int level11State;
    public int level11State_s;
    public GameObject button11;
    public GameObject button11_s;
    //level 12
    public int level12State;
    public int level12State_s;
    public GameObject button12;
    public GameObject button12_s;
    //level 13
    public int level13State;
    public int level13State_s;
    public GameObject button13;
    public GameObject button13_s;
    /// <summary>
    /// Switched together with level 12's buttons, in Start and ActivateButton12, not by level 13's
    /// state.
    /// </summary>
    public GameObject button13_forward;
    public GameObject button13_forward_s;
    //level 14
    public int level14State;
    public int level14State_s;
    public GameObject button14;
    public GameObject button14_s;
    //level 15
    public int level15State;
    public int level15State_s;
    public GameObject button15;
    public GameObject button15_s;
    //level 16
    public int level16State;
    public int level16State_s;
    public GameObject button16;
    public GameObject button16_s;
    /// <summary>
    /// Switched together with level 15's buttons, in Start and ActivateButton15, not by level 16's
    /// state.
    /// </summary>
    public GameObject button16_forward;
    public GameObject button16_forward_s;
    //level 17
    public int level17State;
    public int level17State_s;
    public GameObject button17;
    public GameObject button17_s;
    //level 18
    public int level18State;
    public int level18State_s;
    public GameObject button18;
    public GameObject button18_s;
    //level 19
    public int level19State;
    public int level19State_s;
    public GameObject button19;
    public GameObject button19_s;
    /// <summary>
    /// Switched together with level 18's buttons, in Start and ActivateButton18, not by level 19's
    /// state.
    /// </summary>
    public GameObject button19_forward;
    public GameObject button19_forward_s;
    //level 20
    public int level20State;
    public int level20State_s;
    public GameObject button20;
    public GameObject button20_s;

    //pop-up canvases
    public GameObject StartCanvas;
    /// <summary>
    /// Each unlock-info pop-up is only ever switched on, by its own ActivateInfo method; this class
    /// never turns one off again.
    /// </summary>
    public GameObject UnlockLvl2Info;
    public GameObject UnlockLvl3Info;
    public GameObject UnlockLvl4Info;
    public GameObject UnlockLvl5Info;
    public GameObject UnlockLvl6Info;
    public GameObject UnlockLvl7Info;
    public GameObject UnlockLvl8Info;
    public GameObject UnlockLvl9Info;
    public GameObject UnlockLvl10Info;

    public GameObject UnlockLvl12Info;
    public GameObject UnlockLvl13Info;
    public GameObject UnlockLvl14Info;
    public GameObject UnlockLvl15Info;
    public GameObject UnlockLvl16Info;
    public GameObject UnlockLvl17Info;
    public GameObject UnlockLvl18Info;
    public GameObject UnlockLvl19Info;
    public GameObject UnlockLvl20Info;

    /// <summary>
    /// Shown by FinishedAllAvailableLevelsCanvas and FinishedAllAvailableLevelsCanvas20
    /// respectively. Like the info pop-ups, this class never hides them.
    /// </summary>
    public GameObject FinishedAllAvailableLevels;
    public GameObject FinishedAllAvailableLevels20;
    //confirm or error pop-up windows for a level upgrade
    public GameObject AckError;
    /// <summary>
    /// The upgrade pop-up has three states, set by the methods below. In the confirm state
    /// ResetCanvas shows ConfPopUp and No. In the success state ActivateAckSuccess shows Ack and
    /// Ok. In the error state ActivateAckErrCanvas shows AckError and Ok.
    /// </summary>
    public GameObject Ack;
    public GameObject Ok;
    public GameObject ConfPopUp;
    public GameObject No;
    //confirm or error pop-up windows for a booster buy
    public GameObject Buy_AckError;
    public GameObject Buy_Ack;
    public GameObject Buy_Ok;
    public GameObject Buy_ConfPopUp;
    public GameObject Buy_No;

    public void Awake()
    {
        // Marks the object to survive scene loads, so the totals and button references stay in
        // memory between scenes. It runs before the duplicate check below, so a copy about to be
        // destroyed is marked too.
        DontDestroyOnLoad(this);
        // FindObjectsOfType(GetType()) counts live objects of this exact type, including this one.
        // The first LevelManager sees 1 and stays. A later one, for example from reloading the
        // scene that holds it, sees 2 and destroys its own GameObject, leaving the earlier
        // instance in charge.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        //display stars on game end
        // With no save yet, the totals and the flag read as this LevelManager's own values.
        PlayerData data = SaveSystem.LoadPlayer() ?? new PlayerData(this);
        // Totals come from the save when one exists, so any inspector edits are overwritten here.
        starCount = data.stars;
        //display gems on game end
        gemCount = data.gems;
        //display diamonds on game end
        diamondCount = data.diamonds;
        //load level 11-20 attainability
        levels11_20 = data.lvl11_20;

        // Each total is shown as a space followed by the number, so 37 stars becomes " 37". Every
        // later change rewrites the text in the same form.
        starText.text = " " + starCount;
        gemText.text = " " + gemCount;
        diamondText.text = " " + diamondCount;

        //set items as visible or invisible on game start
        PlayerData2 data2 = SaveSystem2.LoadPlayer2();
        // Each level from 2 to 20 has its own save class and loader. When the loader returns null,
        // ?. yields null and ?? turns it into 0. Only a stored state of exactly 1 shows the pair.
        // The else branch matters because it also switches off buttons left active in the scene
        // for levels not unlocked.
        level2State = data2?.state2 ?? 0;
        if (level2State == 1)
        {
            button2.SetActive(true);
            button2_s.SetActive(true);
        }
        else
        {
            button2.SetActive(false);
            button2_s.SetActive(false);
        }

        PlayerData3 data3 = SaveSystem3.LoadPlayer3();
        level3State = data3?.state3 ?? 0;
        if (level3State == 1)
        {
            button3.SetActive(true);
            // Level 3's state also drives button4_forward and its _s twin, the same grouping
            // ActivateButton3 uses, so a restart and a live unlock give the same layout.
            button4_forward.SetActive(true);
            button3_s.SetActive(true);
            button4_forward_s.SetActive(true);
        }
        else
        {
            button3.SetActive(false);
            button4_forward.SetActive(false);
            button3_s.SetActive(false);
            button4_forward_s.SetActive(false);
        }

        PlayerData4 data4 = SaveSystem4.LoadPlayer4();
        level4State = data4?.state4 ?? 0;
        if (level4State == 1)
        {
            button4.SetActive(true);
            button4_s.SetActive(true);
        }
        else
        {
            button4.SetActive(false);
            button4_s.SetActive(false);
        }

        PlayerData5 data5 = SaveSystem5.LoadPlayer5();
        level5State = data5?.state5 ?? 0;
        if (level5State == 1)
        {
            button5.SetActive(true);
            button5_s.SetActive(true);
        }
        else
        {
            button5.SetActive(false);
            button5_s.SetActive(false);
        }

        PlayerData6 data6 = SaveSystem6.LoadPlayer6();
        level6State = data6?.state6 ?? 0;
        if (level6State == 1)
        {
            button6.SetActive(true);
            button6_s.SetActive(true);
            // Level 6 likewise carries button7_forward and its twin.
            button7_forward.SetActive(true);
            button7_forward_s.SetActive(true);
        }
        else
        {
            button6.SetActive(false);
            button6_s.SetActive(false);
            button7_forward.SetActive(false);
            button7_forward_s.SetActive(false);
        }

        PlayerData7 data7 = SaveSystem7.LoadPlayer7();
        level7State = data7?.state7 ?? 0;
        if (level7State == 1)
        {
            button7.SetActive(true);
            button7_s.SetActive(true);
        }
        else
        {
            button7.SetActive(false);
            button7_s.SetActive(false);
        }

        PlayerData8 data8 = SaveSystem8.LoadPlayer8();
        level8State = data8?.state8 ?? 0;
        if (level8State == 1)
        {
            button8.SetActive(true);
            button8_s.SetActive(true);
        }
        else
        {
            button8.SetActive(false);
            button8_s.SetActive(false);
        }

        PlayerData9 data9 = SaveSystem9.LoadPlayer9();
        level9State = data9?.state9 ?? 0;
        if (level9State == 1)
        {
            button9.SetActive(true);
            button9_s.SetActive(true);
            // Level 9 likewise carries button10_forward and its twin.
            button10_forward.SetActive(true);
            button10_forward_s.SetActive(true);
        }
        else
        {
            button9.SetActive(false);
            button9_s.SetActive(false);
            button10_forward.SetActive(false);
            button10_forward_s.SetActive(false);
        }

        PlayerData10 data10 = SaveSystem10.LoadPlayer10();
        level10State = data10?.state10 ?? 0;
        if (level10State == 1)
        {
            button10.SetActive(true);
            button10_s.SetActive(true);
        }
        else
        {
            button10.SetActive(false);
            button10_s.SetActive(false);
        }

        PlayerData11 data11 = SaveSystem11.LoadPlayer11();
        level11State = data11?.state11 ?? 0;
        // Level 11 needs two conditions: its own stored state equal to 1 and the purchase flag
        // loaded above equal to 1. For example, state 1 with levels11_20 at 0 hides the pair; once
        // the flag is 1, the same state shows it.
        if (level11State == 1 && levels11_20==1)
        {
            button11.SetActive(true);
            button11_s.SetActive(true);
        }
        else
        {
            button11.SetActive(false);
            button11_s.SetActive(false);
        }

        PlayerData12 data12 = SaveSystem12.LoadPlayer12();
        level12State = data12?.state12 ?? 0;
        if (level12State == 1)
        {
            button12.SetActive(true);
            button12_s.SetActive(true);
            // Level 12 carries button13_forward and its twin; levels 15 and 18 below do the same
            // for the 16 and 19 forward pairs.
            button13_forward.SetActive(true);
            button13_forward_s.SetActive(true);
        }
        else
        {
            button12.SetActive(false);
            button12_s.SetActive(false);
            button13_forward.SetActive(false);
            button13_forward_s.SetActive(false);
        }

        PlayerData13 data13 = SaveSystem13.LoadPlayer13();
        level13State = data13?.state13 ?? 0;
        if (level13State == 1)
        {
            button13.SetActive(true);
            button13_s.SetActive(true);
        }
        else
        {
            button13.SetActive(false);
            button13_s.SetActive(false);
        }

        PlayerData14 data14 = SaveSystem14.LoadPlayer14();
        level14State = data14?.state14 ?? 0;
        if (level14State == 1)
        {
            button14.SetActive(true);
            button14_s.SetActive(true);
        }
        else
        {
            button14.SetActive(false);
            button14_s.SetActive(false);
        }

        PlayerData15 data15 = SaveSystem15.LoadPlayer15();
        level15State = data15?.state15 ?? 0;
        if (level15State == 1)
        {
            button15.SetActive(true);
            button15_s.SetActive(true);
            button16_forward.SetActive(true);
            button16_forward_s.SetActive(true);
        }
        else
        {
            button15.SetActive(false);
            button15_s.SetActive(false);
            button16_forward.SetActive(false);
            button16_forward_s.SetActive(false);
        }

        PlayerData16 data16 = SaveSystem16.LoadPlayer16();
        level16State = data16?.state16 ?? 0;
        if (level16State == 1)
        {
            button16.SetActive(true);
            button16_s.SetActive(true);
        }
        else
        {
            button16.SetActive(false);
            button16_s.SetActive(false);
        }

        PlayerData17 data17 = SaveSystem17.LoadPlayer17();
        level17State = data17?.state17 ?? 0;
        if (level17State == 1)
        {
            button17.SetActive(true);
            button17_s.SetActive(true);
        }
        else
        {
            button17.SetActive(false);
            button17_s.SetActive(false);
        }

        PlayerData18 data18 = SaveSystem18.LoadPlayer18();
        level18State = data18?.state18 ?? 0;
        if (level18State == 1)
        {
            button18.SetActive(true);
            button18_s.SetActive(true);
            button19_forward.SetActive(true);
            button19_forward_s.SetActive(true);
        }
        else
        {
            button18.SetActive(false);
            button18_s.SetActive(false);
            button19_forward.SetActive(false);
            button19_forward_s.SetActive(false);
        }

        PlayerData19 data19 = SaveSystem19.LoadPlayer19();
        level19State = data19?.state19 ?? 0;
        if (level19State == 1)
        {
            button19.SetActive(true);
            button19_s.SetActive(true);
        }
        else
        {
            button19.SetActive(false);
            button19_s.SetActive(false);
        }

        PlayerData20 data20 = SaveSystem20.LoadPlayer20();
        level20State = data20?.state20 ?? 0;
        if (level20State == 1)
        {
            button20.SetActive(true);
            button20_s.SetActive(true);
        }
        else
        {
            button20.SetActive(false);
            button20_s.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    //add stars
    public void AddStars(int starsToAdd)
    {
        // Adds the parameter, not the field of the same name, with plain int arithmetic and no
        // lower bound. A negative argument lowers the total and can take it below zero. The text
        // is refreshed before saving.
        starCount = starCount + starsToAdd;
        starText.text = " " + starCount;
        // Saves after every call rather than in batches, so several calls in a row mean several
        // saves.
        SaveSystem.SavePlayer(this);
    }

    //add gems
    public void AddGems(int gemsToAdd)
    {
        // Same update-then-save order as AddStars. Unlike RemoveGoods, there is no balance check
        // before the change.
        gemCount = gemCount + gemsToAdd;
        gemText.text = " " + gemCount;
        SaveSystem.SavePlayer(this);
    }
    //add diamonds
    public void AddDiamonds(int diamondsToAdd)
    {
        // Same pattern as AddStars, for diamonds.
        diamondCount = diamondCount + diamondsToAdd;
        diamondText.text = " " + diamondCount;
        SaveSystem.SavePlayer(this);
    }

    //activate pop-up canvases (start, goods for next lvl's info)
    public void ActivateCanvas()
    {
        // Only turns the start pop-up on. On a GameObject, .gameObject is the object itself, so
        // this equals StartCanvas.SetActive(true).
        StartCanvas.gameObject.SetActive(true);
    }
    /// <summary>
    /// Each ActivateInfo method shows one unlock-info pop-up and nothing else. Since none of them
    /// hides the others, several can be visible at once.
    /// </summary>
    public void ActivateInfo2Canvas()
    {
        UnlockLvl2Info.gameObject.SetActive(true);
    }
    public void ActivateInfo3Canvas()
    {
        UnlockLvl3Info.gameObject.SetActive(true);
    }
    public void ActivateInfo4Canvas()
    {
        UnlockLvl4Info.gameObject.SetActive(true);
    }
    public void ActivateInfo5Canvas()
    {
        UnlockLvl5Info.gameObject.SetActive(true);
    }
    public void ActivateInfo6Canvas()
    {
        UnlockLvl6Info.gameObject.SetActive(true);
    }
    public void ActivateInfo7Canvas()
    {
        UnlockLvl7Info.gameObject.SetActive(true);
    }
    public void ActivateInfo8Canvas()
    {
        UnlockLvl8Info.gameObject.SetActive(true);
    }
    public void ActivateInfo9Canvas()
    {
        UnlockLvl9Info.gameObject.SetActive(true);
    }
    public void ActivateInfo10Canvas()
    {
        UnlockLvl10Info.gameObject.SetActive(true);
    }

    public void ActivateInfo12Canvas()
    {
        UnlockLvl12Info.gameObject.SetActive(true);
    }
    public void ActivateInfo13Canvas()
    {
        UnlockLvl13Info.gameObject.SetActive(true);
    }
    public void ActivateInfo14Canvas()
    {
        UnlockLvl14Info.gameObject.SetActive(true);
    }
    public void ActivateInfo15Canvas()
    {
        UnlockLvl15Info.gameObject.SetActive(true);
    }
    public void ActivateInfo16Canvas()
    {
        UnlockLvl16Info.gameObject.SetActive(true);
    }
    public void ActivateInfo17Canvas()
    {
        UnlockLvl17Info.gameObject.SetActive(true);
    }
    public void ActivateInfo18Canvas()
    {
        UnlockLvl18Info.gameObject.SetActive(true);
    }
    public void ActivateInfo19Canvas()
    {
        UnlockLvl19Info.gameObject.SetActive(true);
    }
    public void ActivateInfo20Canvas()
    {
        UnlockLvl20Info.gameObject.SetActive(true);
    }
    /// <summary>
    /// The plain and 20 finished pop-ups are separate objects, and each method shows only its own.
    /// </summary>
    public void FinishedAllAvailableLevelsCanvas()
    {
        FinishedAllAvailableLevels.gameObject.SetActive(true);
    }
    public void FinishedAllAvailableLevelsCanvas20()
    {
        FinishedAllAvailableLevels20.gameObject.SetActive(true);
    }

    //activate pop-up canvases (error, ack) for lvl upgrade
    public void ActivateAckErrCanvas()
    {
        // Error state for a level upgrade. It shows AckError with Ok and hides Ack along with the
        // confirm controls, so an earlier success message cannot stay beside the error.
        AckError.gameObject.SetActive(true);
                Ok.gameObject.SetActive(true);
                Ack.gameObject.SetActive(false);
        ConfPopUp.gameObject.SetActive(false);
                No.gameObject.SetActive(false);
    }
    /// <summary>
    /// Same error layout for the levels 11–20 purchase pop-up, hiding Buy_Ack and the purchase
    /// confirm controls.
    /// </summary>
    public void ActivateBuyAckErrCanvas()
    {
        Buy_AckError.gameObject.SetActive(true);
                   Buy_Ok.gameObject.SetActive(true);
                  Buy_Ack.gameObject.SetActive(false);
        Buy_ConfPopUp.gameObject.SetActive(false);
                   Buy_No.gameObject.SetActive(false);
    }
    /// <summary>
    /// Success state: shows Ack and Ok and hides the confirm controls. AckError is not touched
    /// here; ResetCanvas is what hides it before a new attempt.
    /// </summary>
    public void ActivateAckSuccess()
    {
                Ack.gameObject.SetActive(true);
        ConfPopUp.gameObject.SetActive(false);
                No.gameObject.SetActive(false);
                Ok.gameObject.SetActive(true);
    }
    /// <summary>
    /// Purchase success state. As with the upgrade pop-up, Buy_AckError is left as it is and is
    /// hidden only by ResetBuyCanvas.
    /// </summary>
    public void ActivateBuyAckSuccess()
    {
              Buy_Ack.gameObject.SetActive(true);
        Buy_ConfPopUp.gameObject.SetActive(false);
                 Buy_No.gameObject.SetActive(false);
                 Buy_Ok.gameObject.SetActive(true);
    }
    /// <summary>
    /// Returns the purchase pop-up to its confirm state, with the question and No shown and every
    /// result part hidden, before Buy11_21Levels picks success or error.
    /// </summary>
    public void ResetBuyCanvas()
    {
        Buy_ConfPopUp.gameObject.SetActive(true);
                 Buy_No.gameObject.SetActive(true);
           Buy_AckError.gameObject.SetActive(false);
                Buy_Ack.gameObject.SetActive(false);
                Buy_Ok.gameObject.SetActive(false);
    }
    /// <summary>
    /// Returns the upgrade pop-up to its confirm state, clearing any earlier Ack or AckError,
    /// before a RemoveGoods call picks success or error.
    /// </summary>
    public void ResetCanvas()
    {
        ConfPopUp.gameObject.SetActive(true);
                No.gameObject.SetActive(true);
        AckError.gameObject.SetActive(false);
                Ack.gameObject.SetActive(false);
                Ok.gameObject.SetActive(false);
    }

    //activate buttons on lvl unlock
    public void ActivateButton2()
    {
        // Shows level 2's pair immediately, without reading or writing any save. After a restart,
        // Start decides visibility from SaveSystem2 alone.
        button2.SetActive(true);
        button2_s.SetActive(true);
    }
    public void ActivateButton3()
    {
        // Mirrors Start's level-3 branch, forward pair included, so a level unlocked in this
        // session looks the same as after a restart.
        button3.SetActive(true);
        button4_forward.SetActive(true);
        button3_s.SetActive(true);
        button4_forward_s.SetActive(true);
    }
    public void ActivateButton4()
    {
        button4.SetActive(true);
        button4_s.SetActive(true);
    }
    public void ActivateButton5()
    {
        button5.SetActive(true);
        button5_s.SetActive(true);
    }
    public void ActivateButton6()
    {
        // Mirrors Start's level-6 branch, including the button7_forward pair.
        button6.SetActive(true);
        button7_forward.SetActive(true);
        button6_s.SetActive(true);
        button7_forward_s.SetActive(true);
    }
    public void ActivateButton7()
    {
        button7.SetActive(true);
        button7_s.SetActive(true);
    }
    public void ActivateButton8()
    {
        button8.SetActive(true);
        button8_s.SetActive(true);
    }
    public void ActivateButton9()
    {
        // Mirrors Start's level-9 branch, including the button10_forward pair.
        button9.SetActive(true);
        button10_forward.SetActive(true);
        button9_s.SetActive(true);
        button10_forward_s.SetActive(true);
    }
    public void ActivateButton10()
    {
        button10.SetActive(true);
        button10_s.SetActive(true);
    }
    /// <summary>
    /// Unlike the other ActivateButton methods, this one can also hide. It reloads the purchase
    /// flag from the shared save and sets level 11's pair from that flag alone, without the
    /// level-11 state that Start also requires.
    /// </summary>
    public void ActivateButton11()
    {
        PlayerData data = SaveSystem.LoadPlayer() ?? new PlayerData(this);
        levels11_20 = data.lvl11_20;

        // A flag of 0 hides the pair even if it was showing; a flag of 1 shows it.
        if (levels11_20==1)
        {
            button11.SetActive(true);
            button11_s.SetActive(true);
        }
        else
        {
            button11.SetActive(false);
            button11_s.SetActive(false);
        }
    }
    /// <summary>
    /// Mirrors Start's level-12 branch, including the button13_forward pair.
    /// </summary>
    public void ActivateButton12()
    {
        button12.SetActive(true);
        button13_forward.SetActive(true);
        button12_s.SetActive(true);
        button13_forward_s.SetActive(true);
    }
    public void ActivateButton13()
    {
        button13.SetActive(true);
        button13_s.SetActive(true);
    }
    public void ActivateButton14()
    {
        button14.SetActive(true);
        button14_s.SetActive(true);
    }
    public void ActivateButton15()
    {
        // Mirrors Start's level-15 branch, including the button16_forward pair.
        button15.SetActive(true);
        button16_forward.SetActive(true);
        button15_s.SetActive(true);
        button16_forward_s.SetActive(true);
    }
    public void ActivateButton16()
    {
        button16.SetActive(true);
        button16_s.SetActive(true);
    }
    public void ActivateButton17()
    {
        button17.SetActive(true);
        button17_s.SetActive(true);
    }
    public void ActivateButton18()
    {
        // Mirrors Start's level-18 branch, including the button19_forward pair.
        button18.SetActive(true);
        button19_forward.SetActive(true);
        button18_s.SetActive(true);
        button19_forward_s.SetActive(true);
    }
    public void ActivateButton19()
    {
        button19.SetActive(true);
        button19_s.SetActive(true);
    }
    public void ActivateButton20()
    {
        button20.SetActive(true);
        button20_s.SetActive(true);
    }

    //upgrade levels
    public void RemoveGoods1()
    {
        // Every level upgrade has the same fixed price of 45 stars, 21 gems and 9 diamonds,
        // written into the ToAdd fields, which serve here as price holders.
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        // The attempt fails if any one currency is short. The check is strict, so holding exactly
        // the price is enough. For example, 50 stars, 20 gems and 30 diamonds fails on gems and
        // nothing is deducted. With 50, 21 and 9 it succeeds and leaves 5, 0 and 0.
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            // Only the pop-up changes on failure; the totals, texts and s flag stay as they were
            // and nothing is saved.
            ActivateAckErrCanvas();
        }
        else
        {
            // The success pop-up is switched on before the totals change. Both happen in the same
            // call, so the player sees them together.
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            // Marks upgrade 1 before saving, so the flag is already on the manager when
            // SavePlayer(this) runs. A repeat purchase is not blocked: it charges the price again
            // and leaves the flag at 1.
            s1 = 1;
            // Saving happens only on this success path.
            SaveSystem.SavePlayer(this);
        }
    }
    /// <summary>
    /// Identical to RemoveGoods1 except that it sets s2. RemoveGoods3 to RemoveGoods20 follow the
    /// same pattern, each setting its own flag.
    /// </summary>
    public void RemoveGoods2()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s2 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods3()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s3 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods4()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s4 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods5()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s5 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods6()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s6 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods7()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s7 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods8()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s8 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods9()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s9 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods10()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s10 = 1;
            SaveSystem.SavePlayer(this);
        }
    }

    /// <summary>
    /// Upgrades 11 to 20 use the same price and check. None of them reads the levels 11–20 purchase
    /// flag.
    /// </summary>
    public void RemoveGoods11()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s11 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods12()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s12 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods13()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s13 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods14()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s14 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods15()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s15 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods16()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s16 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods17()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s17 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods18()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s18 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    public void RemoveGoods19()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s19 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    /// <summary>
    /// The last upgrade, which sets s20.
    /// </summary>
    public void RemoveGoods20()
    {
        starsToAdd = 45;
        gemsToAdd = 21;
        diamondsToAdd = 9;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            ActivateAckErrCanvas();
        }
        else
        {
            ActivateAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            s20 = 1;
            SaveSystem.SavePlayer(this);
        }
    }
    /// <summary>
    /// Buys levels 11 to 20 for 45 stars, 100 gems and 150 diamonds, using the purchase pop-up
    /// instead of the upgrade one. The same strict check applies, so exactly 45, 100 and 150
    /// succeeds and leaves 0, 0 and 0.
    /// </summary>
    public void Buy11_21Levels()
    {
        starsToAdd = 45;
        gemsToAdd = 100;
        diamondsToAdd = 150;
        if (starCount < starsToAdd || gemCount < gemsToAdd || diamondCount < diamondsToAdd)
        {
            // On failure only the purchase pop-up changes, and the flag and totals stay as they
            // were.
            ActivateBuyAckErrCanvas();
        }
        else
        {
            ActivateBuyAckSuccess();
            starCount = starCount - starsToAdd;
            starText.text = " " + starCount;
            gemCount = gemCount - gemsToAdd;
            gemText.text = " " + gemCount;
            diamondCount = diamondCount - diamondsToAdd;
            diamondText.text = " " + diamondCount;
            // Set before saving, so the purchase is on the manager when SavePlayer(this) runs.
            // Buying again charges again while the flag stays 1.
            levels11_20 = 1;
            SaveSystem.SavePlayer(this);

            // Reads the flag back from the save just written instead of using the field, then
            // reloads level 11's own state. It then applies Start's two-condition rule, so the
            // purchase shows level 11's buttons only if that level's stored state is already 1.
            PlayerData data = SaveSystem.LoadPlayer();
            levels11_20 = data.lvl11_20;
            PlayerData11 data11 = SaveSystem11.LoadPlayer11();
            level11State = data11?.state11 ?? 0;
            // For example, a stored level-11 state of 0 leaves the pair hidden after a successful
            // purchase. A later Start that finds state 1 with the saved flag shows it.
            if (level11State == 1 && levels11_20 == 1)
            {
                button11.SetActive(true);
                button11_s.SetActive(true);
            }else
            {
                button11.SetActive(false);
                button11_s.SetActive(false);
            }
        }
    }
}
