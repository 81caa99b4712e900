/*
 * Tracks a level's ordered objectives and drives the checklist rows, the remaining-count text and
 * the progress slider. Start reads the saved level number, sets one target per objective, labels
 * the two checklists under Textsparent and TextsparentLC, and then polls the tick sweep every 0.1
 * seconds. Pickups raise the current objective's count through TickItemPick or CounterFunc, and
 * Update sees when the count matches the target, ticks that row, advances the index and, after the
 * last objective, waits two seconds before calling checkpoints._instace.LevelComplete. myCheck
 * advances without ticking a row, and SettickMarkActiveNoCheck counts the current row down so that
 * the sweep ticks it.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.Events;
/// <summary>
/// Start stores this component in the static instace, so if several instances exist, other code
/// reaches the one whose Start ran last.
/// </summary>
public class objectiveCOntrol : MonoBehaviour
{
    /// <summary>
    /// Progress toward the current objective, compared each frame with that objective's target and
    /// reset to 0 when the objective completes or myCheck skips it.
    /// </summary>
    public int EachObjectivecount;
    public Text countText;
    /// <summary>
    /// Target count per objective, one entry per checklist row; its length is the number of
    /// objectives and is the divisor of the progress fractions.
    /// </summary>
    public int[] TotalObjectivesCount;
    /// <summary>
    /// Per-row countdown copied from the targets; a row whose entry is exactly 0 gets its tick and
    /// level-complete images turned on.
    /// </summary>
    public int[] TotalObjectivesCount2;
    /// <summary>
    /// Number of checklist rows shown and swept; it stays 0 when the saved level number matches no
    /// case, so the sweep then does nothing.
    /// </summary>
    public int TotalObjectivesCountSize;
    /// <summary>
    /// Index of the current objective; it is stepped back whenever it would pass the last index, so
    /// after the level is done it keeps pointing at the final row.
    /// </summary>
    public int ojb_index;
    /// <summary>
    /// Objectives not yet completed or skipped, shown in countText.
    /// </summary>
    public int RemainingObjCounts;
    /// <summary>
    /// ActiveTexts replaces both Text arrays with the children of their parents, so values set in
    /// the Inspector are overwritten at Start.
    /// </summary>
    public Text[] Objectivetexts;
    public Text[] ObjectivetextsLc;
    /// <summary>
    /// Indexed by objective row; Update and both sweeps read as many entries as there are
    /// objectives.
    /// </summary>
    public Image[] ObjectivetextTicks;
    public Image[] ObjectivetextLevelcomplete;
    public GameObject Textsparent;
    public GameObject TextsparentLC;
    float val;
    float v1;
    bool fillProgressamountNow;
    /// <summary>
    /// Last count seen by Update, so that the scale tween plays only on frames where the count
    /// changed.
    /// </summary>
    int RemainingObjCountsOld;
    public Slider progress1;
    /// <summary>
    /// Static handle to this component, assigned in Start rather than Awake.
    /// </summary>
    public static objectiveCOntrol instace;
    private float waitTime;

    /// <summary>
    /// Counts objectives completed through the check in Update; reset in Start.
    /// </summary>
    private int itemsCounter;

    // Use this for initialization
    void Start()
    {
        instace = this;
        // The counters are cleared before LevelStart, so a level number that matches no case
        // leaves the row count at 0.
        TotalObjectivesCountSize = 0;
        ojb_index = 0;
        EachObjectivecount = 0;
        RemainingObjCounts = 0;
        itemsCounter = 0;
        // Must run before the count and the repeating sweep below, because both read the arrays it
        // builds.
        LevelStart();
        // Starts the level with game time running.
        EachTextRemainingCount();
        fillProgressamountNow = false;
        // Each objective has one target, so the remaining count starts at the number of
        // objectives, for example 5 on level 1.
        RemainingObjCounts = TotalObjectivesCount.Length;
        countText.text = RemainingObjCounts.ToString();
        // Because the old value equals the new one here, Update does not play the change tween on
        // the first frame.
        RemainingObjCountsOld = RemainingObjCounts;
        // Polls the tick sweep every 0.1 seconds, starting 0.1 seconds after Start, so a row whose
        // countdown reaches 0 gets ticked within about a tenth of a second.
        InvokeRepeating("SettickMarkActive", 0.1F, 0.1F);
    }
    /// <summary>
    /// Plays the second TweenScale on countText, so countText needs at least two TweenScale
    /// components; Update plays the first one when the count changes.
    /// </summary>
    public void NextTweenScale()
    {
        countText.GetComponents<TweenScale>()[1].Play(true);
    }
    // Update is called once per frame
    void Update()
    {
         // cashierReached is a static flag on checkpoints, and clearing it here makes each arrival
         // add 0.40 to the slider only once; Slider clamps the result to its range.
         if(checkpoints.cashierReached)
        {
            checkpoints.cashierReached=false;
            progress1.value = progress1.value + 0.40f;
        }


        // Rewritten every frame, so changes made by myCheck or by outside code appear on the next
        // frame.
        countText.text = RemainingObjCounts.ToString();
        if (RemainingObjCountsOld != RemainingObjCounts)
        {
            // The first TweenScale plays once for each change of the count, not once per frame.
            countText.GetComponents<TweenScale>()[0].Play(true);
            RemainingObjCountsOld = RemainingObjCounts;
        }
        // Every level sets each target to 1, so a single pickup (TickItemPick or one CounterFunc
        // call) completes the current objective on the next frame. Once none remain, a later
        // pickup completes nothing.
        if (RemainingObjCounts > 0 && EachObjectivecount == TotalObjectivesCount[ojb_index])
        {
            fillProgressamountNow = true;
            itemsCounter++;
            // Fraction of objectives done once this one completes: completing index 1 of 5 gives
            // (1 + 1) / 5 = 0.4. This overwrites any cashier bonus added to the slider earlier.
            val = (float)(ojb_index + 1) / TotalObjectivesCount.Length;
            progress1.value = val;
            // Ticks the row of the objective just completed, also after myCheck skipped one.
            ObjectivetextTicks[ojb_index].gameObject.SetActive(true);
            // Clears fillProgressamountNow ten seconds later, and each completion schedules its
            // own call.
            Invoke("StopFillProgressAmount", 10F);
            // Reset so the next objective counts from zero. Because the check is for equality, the
            // count must equal the target on a frame when Update runs, and a count that jumps past
            // the target does not complete it.
            EachObjectivecount = 0;
            RemainingObjCounts--;
            ojb_index++;
            // On the last objective the index is stepped back, so the next frame's
            // TotalObjectivesCount[ojb_index] read stays in range, and the completion coroutine
            // starts; with 5 objectives ojb_index goes 4, then 5, then back to 4.
            if (ojb_index == TotalObjectivesCount.Length)
            {
                ojb_index--;
                StartCoroutine(Completewait());
            }
            // Clears the static pick flag on checkpoints after every completion.
            checkpoints.CanPick = false;
            Invoke("StopChangeCamFalse", 2);
        }
    }

    /// <summary>
    /// Sets the count rather than adding to it, so several calls before Update still count as one
    /// pickup.
    /// </summary>
    public void TickItemPick()
    {
        EachObjectivecount = 1;
    }
    /// <summary>
    /// StartCoroutine runs this at once up to its first yield, so the bump lands on the slider
    /// value that Update has just set to 1 (Length / Length). WaitForSeconds then waits two seconds
    /// of scaled game time before completion is reported.
    /// </summary>
    private IEnumerator Completewait()
    {
        // Same +0.40 step as a cashier arrival.
        progress1.value = progress1.value + 0.40f;
        yield return new WaitForSeconds(2);
                checkpoints._instace.LevelComplete();
    }
    /// <summary>
    /// Scheduled by Invoke 10 seconds after each completion or skip.
    /// </summary>
    void StopFillProgressAmount()
    {
        fillProgressamountNow = false;
    }
    void StopChangeCamFalse()
    {
    }
    /// <summary>
    /// Adds one per call. With every target at 1, a second call in the same frame moves the count
    /// to 2, and the current objective then no longer matches its target.
    /// </summary>
    public void CounterFunc()
    {
        EachObjectivecount++;
    }
    /// <summary>
    /// Advances past the current objective without the equality check. It moves the progress
    /// fraction, the count and the index in the same steps as Update, but ticks no row and starts
    /// no completion coroutine, even when it uses up the last objective.
    /// </summary>
    public void myCheck()
    {
        // Does nothing once every objective is done, so repeated calls cannot push the count below
        // 0.
        if (RemainingObjCounts == 0)
        {
            return;
        }

        fillProgressamountNow = true;
        // On level 2 with ojb_index 0, for example, the slider becomes (0 + 1) / 4 = 0.25.
        val = (float)(ojb_index + 1) / TotalObjectivesCount.Length;
        progress1.value = val;
        Invoke("StopFillProgressAmount", 10F);
        EachObjectivecount = 0;
        RemainingObjCounts--;
        ojb_index++;
        // Keeps the index on the last row, in the same way as the step back in Update.
        if (ojb_index == TotalObjectivesCount.Length)
        {
            ojb_index--;
        }
        checkpoints.CanPick = false;
        Invoke("StopChangeCamFalse", 2);

    }
    /// <summary>
    /// Reads the saved level number (0 when the key is missing, which falls to default). For levels
    /// 1 to 10 it sets the objective count, a target of 1 per objective, the labels of both
    /// checklists and the countdown copy. Any other number leaves the arrays with their Inspector
    /// values and skips ActiveTexts.
    /// </summary>
    void LevelStart()
    {
        int lvlno = PlayerPrefs.GetInt("levelNumber");
        switch (lvlno)
        {
            case 1:
                // The row count is set before ActiveTexts, which shows that many rows in each
                // checklist.
                TotalObjectivesCountSize = 5;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                // Rebuilds the Text arrays from the parents' children, so the labels below must be
                // written after this call.
                ActiveTexts();
                Objectivetexts[0].text = "Withdraw Cash from ATM "; ObjectivetextsLc[0].text = "Use ATM  ";
                Objectivetexts[1].text = "Pick Basket  "; ObjectivetextsLc[1].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Orange Juice  "; ObjectivetextsLc[2].text = "Pick Orange Juice  ";
                Objectivetexts[3].text = "Collect Grape Juice  "; ObjectivetextsLc[3].text = "Pick Grape Juice  ";
                Objectivetexts[4].text = "Checkout from Cash counter  "; ObjectivetextsLc[4].text = "CheckOut ";
                // TotalObjectivesCount2 starts as a copy of the targets, so every row starts at 1
                // and stays unticked until SettickMarkActiveNoCheck brings it to 0.
                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 2:
                // Level 2 has four objectives and no ATM row, so the basket is objective 0.
                TotalObjectivesCountSize = 4;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                ActiveTexts();
                Objectivetexts[0].text = "Pick Basket  "; ObjectivetextsLc[0].text = "Pick Basket  ";
                Objectivetexts[1].text = "Collect Green Tea Box  "; ObjectivetextsLc[1].text = "Pick Green Tea Box  ";
                Objectivetexts[2].text = "Collect Milk Pack  "; ObjectivetextsLc[2].text = "Pick MilkPack  ";
                Objectivetexts[3].text = "Checkout from Cash counter  "; ObjectivetextsLc[3].text = "CheckOut ";
                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }

                break;
            case 3:
                TotalObjectivesCountSize = 5;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                ActiveTexts();
                Objectivetexts[0].text = "Pick Basket  "; ObjectivetextsLc[0].text = "Pick Basket  ";
                Objectivetexts[1].text = "Collect Cheery Candy Box  "; ObjectivetextsLc[1].text = "Pick Cheery Candy Box  ";
                Objectivetexts[2].text = "Collect Red Wine  "; ObjectivetextsLc[2].text = "Pick Red Wine  ";
                Objectivetexts[3].text = "Collect Cofee Box  "; ObjectivetextsLc[3].text = "Pick Cofee Box ";
                Objectivetexts[4].text = "Checkout from Cash counter  "; ObjectivetextsLc[4].text = "CheckOut ";
                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 4:
                TotalObjectivesCountSize = 5;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                ActiveTexts();
                // The rows are assigned out of order here; only the index decides where each label
                // appears.
                Objectivetexts[2].text = "Collect Pumpkin "; ObjectivetextsLc[2].text = "Pick Pumpkin  ";
                Objectivetexts[0].text = "Pick Basket  "; ObjectivetextsLc[0].text = "Pick Basket  ";
                Objectivetexts[1].text = "Collect Garlic  "; ObjectivetextsLc[1].text = "Pick Garlic  ";
                Objectivetexts[3].text = "Collect Corn  "; ObjectivetextsLc[3].text = "Pick Corn";
                Objectivetexts[4].text = "Checkout from Cash counter  "; ObjectivetextsLc[4].text = "CheckOut ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 5:
                // Six objectives, so both parents need at least six children.
                TotalObjectivesCountSize = 6;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                ActiveTexts();
                Objectivetexts[0].text = "Withdraw Cash from ATM "; ObjectivetextsLc[0].text = "Use ATM  ";
                Objectivetexts[1].text = "Pick Basket  "; ObjectivetextsLc[1].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Orange Juice  "; ObjectivetextsLc[2].text = "Pick Orange Juice  ";
                Objectivetexts[3].text = "Collect Milk Bottle Green  "; ObjectivetextsLc[3].text = "Pick Milk Bottle  ";
                Objectivetexts[4].text = "Collect Milk Box  "; ObjectivetextsLc[4].text = "Pick Milk Box  ";
                Objectivetexts[5].text = "Checkout from Cash counter  "; ObjectivetextsLc[5].text = "CheckOut ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 6:
                TotalObjectivesCountSize = 6;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                ActiveTexts();
                // Assigned out of order as well; index 1 still holds the second row.
                Objectivetexts[1].text = "Collect Banana Cup Cake "; ObjectivetextsLc[1].text = "Pick Banana Cup Cake  ";
                Objectivetexts[0].text = "Pick Basket  "; ObjectivetextsLc[0].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Cup Cake  "; ObjectivetextsLc[2].text = "Pick Cup Cake  ";
                Objectivetexts[3].text = "Collect strawberry Cup Cake  "; ObjectivetextsLc[3].text = "Pick strawberry Cup Cake ";
                Objectivetexts[4].text = "Collect Kefir Box  "; ObjectivetextsLc[4].text = "Pick Kefir Box  ";
                Objectivetexts[5].text = "Checkout from Cash counter  "; ObjectivetextsLc[5].text = "CheckOut ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 7:
                // Seven objectives, starting with the ATM row.
                TotalObjectivesCountSize = 7;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                TotalObjectivesCount[6] = 1;
                ActiveTexts();
                Objectivetexts[0].text = "Withdraw Cash from ATM   "; ObjectivetextsLc[0].text = "Use ATM  ";
                Objectivetexts[1].text = "Pick Basket  "; ObjectivetextsLc[1].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Grape Juice  "; ObjectivetextsLc[2].text = "Pick Grape Juice  ";
                Objectivetexts[3].text = "Collect Wine Green bottle  "; ObjectivetextsLc[3].text = "Pick Wine Bottle  ";
                Objectivetexts[4].text = "Collect Apple Juice  "; ObjectivetextsLc[4].text = "Pick Apple Juice  ";
                Objectivetexts[5].text = "Collect Green Tea Box   "; ObjectivetextsLc[5].text = "Pick Green Tea Box  ";
                Objectivetexts[6].text = "Checkout from Cash counter  "; ObjectivetextsLc[6].text = "CheckOut ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 8:
                TotalObjectivesCountSize = 7;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                TotalObjectivesCount[6] = 1;
                ActiveTexts();
                // Out-of-order assignment again; the label for row 0 is written second.
                Objectivetexts[1].text = "Collect Meat Tray    "; ObjectivetextsLc[1].text = "Pick Meat Tray  ";
                Objectivetexts[0].text = "Pick Basket  "; ObjectivetextsLc[0].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Fish Tray  "; ObjectivetextsLc[2].text = "Pick Fish Tray  ";
                Objectivetexts[3].text = "Collect Milk Bottle  "; ObjectivetextsLc[3].text = "Pick Milk Bottle  ";
                Objectivetexts[4].text = "Collect Green Tea Box  "; ObjectivetextsLc[4].text = "Pick Green Tea Box  ";
                Objectivetexts[5].text = "Collect Cheery Candy Box   "; ObjectivetextsLc[5].text = "Pick Cheery Candy Box  ";
                Objectivetexts[6].text = "Checkout from Cash counter  "; ObjectivetextsLc[6].text = "CheckOut ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 9:
                TotalObjectivesCountSize = 8;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                TotalObjectivesCount[6] = 1;
                TotalObjectivesCount[7] = 1;
                ActiveTexts();
                // From level 9 on, both checklists get the same wording for each row.
                Objectivetexts[0].text = "Withdraw Cash from ATM     "; ObjectivetextsLc[0].text = "Withdraw Cash from ATM     ";
                Objectivetexts[1].text = "Pick Basket  "; ObjectivetextsLc[1].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Meat Tray  "; ObjectivetextsLc[2].text = "Collect Meat Tray  ";
                Objectivetexts[3].text = "Collect Fish Tray  "; ObjectivetextsLc[3].text = "Collect Fish Tray  ";
                Objectivetexts[4].text = "Collect Milk Bottle  "; ObjectivetextsLc[4].text = "Collect Milk Bottle  ";
                Objectivetexts[5].text = "Collect Wine Bottle   "; ObjectivetextsLc[5].text = "Collect Wine Bottle   ";
                Objectivetexts[6].text = "Collect Cheery Candy Box   "; ObjectivetextsLc[6].text = "Collect Cheery Candy Box   ";
                Objectivetexts[7].text = "CheckOut Cash Counter "; ObjectivetextsLc[7].text = "CheckOut Cash Counter ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            case 10:
                // Nine rows, the largest count here, so for level 10 both parents and both image
                // arrays need at least nine entries.
                TotalObjectivesCountSize = 9;
                TotalObjectivesCount = new int[TotalObjectivesCountSize];
                TotalObjectivesCount2 = new int[TotalObjectivesCountSize];
                TotalObjectivesCount[0] = 1;
                TotalObjectivesCount[1] = 1;
                TotalObjectivesCount[2] = 1;
                TotalObjectivesCount[3] = 1;
                TotalObjectivesCount[4] = 1;
                TotalObjectivesCount[5] = 1;
                TotalObjectivesCount[6] = 1;
                TotalObjectivesCount[7] = 1;
                TotalObjectivesCount[8] = 1;
                ActiveTexts();
                Objectivetexts[0].text = "Withdraw Cash from ATM     "; ObjectivetextsLc[0].text = "Withdraw Cash from ATM     ";
                Objectivetexts[1].text = "Pick Basket  "; ObjectivetextsLc[1].text = "Pick Basket  ";
                Objectivetexts[2].text = "Collect Milk Bottle  "; ObjectivetextsLc[2].text = "Collect Milk Bottle  ";
                Objectivetexts[3].text = "Collect Meat Tray  "; ObjectivetextsLc[3].text = "Collect Meat Tray  ";
                Objectivetexts[4].text = "Collect Wine Bottle  "; ObjectivetextsLc[4].text = "Collect Wine Bottle  ";
                Objectivetexts[5].text = "Collect Corn   "; ObjectivetextsLc[5].text = "Collect Corn   ";
                Objectivetexts[6].text = "Collect Apple Juice   "; ObjectivetextsLc[6].text = "Collect Apple Juice   ";
                Objectivetexts[7].text = "Collect Orange Juice   "; ObjectivetextsLc[7].text = "Collect Orange Juice   ";

                Objectivetexts[8].text = "CheckOut Cash Counter "; ObjectivetextsLc[8].text = "CheckOut Cash Counter ";

                for (int j = 0; j < TotalObjectivesCountSize; j++)
                {
                    TotalObjectivesCount2[j] = TotalObjectivesCount[j];
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sizes each Text array from its own parent's child count but fills both in one loop over
    /// Textsparent's children, so TextsparentLC needs at least as many children as Textsparent, and
    /// every child needs a Text component. All rows are hidden first, then the first
    /// TotalObjectivesCountSize rows of each checklist are shown.
    /// </summary>
    public void ActiveTexts()
    {
        Objectivetexts = new Text[Textsparent.transform.childCount];
        ObjectivetextsLc = new Text[TextsparentLC.transform.childCount];
        for (int j = 0; j < Textsparent.transform.childCount; j++)
        {
            Objectivetexts[j] = Textsparent.transform.GetChild(j).GetComponent<Text>();
            ObjectivetextsLc[j] = TextsparentLC.transform.GetChild(j).GetComponent<Text>();
        }
        foreach (Text textObj in Objectivetexts)
        {
            textObj.gameObject.SetActive(false);
        }
        foreach (Text textObj in ObjectivetextsLc)
        {
            textObj.gameObject.SetActive(false);
        }
        for (int i = 0; i < TotalObjectivesCountSize; i++)
        {
            Objectivetexts[i].gameObject.SetActive(true);
            ObjectivetextsLc[i].gameObject.SetActive(true);
        }

    }
    /// <summary>
    /// Only sets Time.timeScale to 1, which also makes the two-second wait in Completewait run at
    /// normal speed.
    /// </summary>
    public void EachTextRemainingCount()
    {
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Polled repeatedly, and it only ever turns images on. Both image arrays need at least
    /// TotalObjectivesCountSize entries.
    /// </summary>
    public void SettickMarkActive()
    {
        for (int j = 0; j < TotalObjectivesCountSize; j++)
        {
            // Only an exact 0 counts, so a row whose countdown went negative is not ticked here.
            if (TotalObjectivesCount2[j] == 0)
            {
                ObjectivetextTicks[j].gameObject.SetActive(true);
                ObjectivetextLevelcomplete[j].gameObject.SetActive(true);
            }

        }
    }
    /// <summary>
    /// Counts the current row down by one and runs the same sweep at once, without waiting up to
    /// 0.1 seconds for the poll. With every copy starting at 1, one call ticks the current row.
    /// There is no lower bound, so a second call on the same row leaves it at -1 and the sweep no
    /// longer matches it, though images already turned on stay on.
    /// </summary>
    public void SettickMarkActiveNoCheck()
    {
        TotalObjectivesCount2[ojb_index]--;
        for (int j = 0; j < TotalObjectivesCountSize; j++)
        {
            if (TotalObjectivesCount2[j] == 0)
            {
                // Logs once for every row at 0, so a call with three finished rows logs three
                // times.
                Debug.Log("ticked");
                ObjectivetextTicks[j].gameObject.SetActive(true);
                ObjectivetextLevelcomplete[j].gameObject.SetActive(true);
            }

        }
    }
}
