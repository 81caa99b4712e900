/*
 * Runs a calculator step for entering item prices. SetPrize picks a two-digit price from two
 * different digits, adds it to the running total and enables the first digit's button.
 * InputFromCalculator then moves through the first digit, the second digit, and then Plus or, for
 * the last item, Total. It notifies the counter manager after each Plus and, briefly delayed,
 * after Total. Buttons are found by child name, so digit buttons are named by their digit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Calculator : MonoBehaviour
{
    public int digitone1 ;
    public  int digitone2 ;
    public int TotalAmount ;
    public int ItemCounter;
    public  int Size ;
    public counterManager _counter;
    public bool CheckHand;
    public Text CalculatorScreen;

    public Text ScreenText ;
    // Start is called before the first frame update
    void Start()
    {
        TotalAmount = 0;
        ItemCounter = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetPrize()
    {
        // A Size of zero falls back to the level's item count. This decides when Total replaces
        // Plus.
        if (Size == 0)
        {
            Size = LevelManager.instance.TotalItems;
        }

        // The integer Random.Range excludes its upper bound, so each digit is 1 to 8.
        digitone1 = Random.Range(1, 9);
        digitone2 = Random.Range(1, 9);

        bool check = true;
        // Rerolls until the digits differ. With equal digits the first name check would always
        // match, and the second-digit step would never be reached.
        while (check)
        {
            if (digitone1 == digitone2)
            {
                
                digitone1 = Random.Range(1, 9);
                digitone2 = Random.Range(1, 9);
            }
            else
            {
                check = false;
            }
        }
         
         transform.Find(digitone1.ToString()).gameObject.GetComponent<Button>().interactable = true;
         if (!CheckHand)
         {
             // Child 0 is a marker that is shown only while CheckHand is false.
             transform.Find(digitone1.ToString()).gameObject.transform.GetChild(0).gameObject.SetActive(true);
         }

            // Digits 3 and 7 add 37 to the total.
            TotalAmount += (digitone1 *10 + digitone2) ;

            ScreenText.text = digitone1 + "" + digitone2;
            //counter animation 
            GetComponent<TweenScale>().PlayForward();
    }
    
    public void InputFromCalculator(GameObject number)
    {
        if (number.transform.name == digitone1.ToString())
        {
            number.GetComponent<Button>().interactable = false;
            number.transform.GetChild(0).gameObject.SetActive(false);
            CalculatorScreen.text += number.transform.name;
            transform.Find(digitone2.ToString()).gameObject.GetComponent<Button>().interactable = true;
            if (!CheckHand)
            {
                transform.Find(digitone2.ToString()).gameObject.transform.GetChild(0).gameObject.SetActive(true);
            }

        }else if (number.transform.name == digitone2.ToString())
        {
            number.GetComponent<Button>().interactable = false;
            number.transform.GetChild(0).gameObject.SetActive(false);
            CalculatorScreen.text += number.transform.name;
            
            // The Size check marks the last item. With Size 3, a second-digit press at ItemCounter
            // 2 enables Total rather than Plus.
            if (ItemCounter + 1 == Size)
            {
                transform.Find("Total").gameObject.GetComponent<Button>().interactable = true;
                if (!CheckHand)
                {
                    transform.Find("Total").gameObject.transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            else
            {
                transform.Find("Plus").gameObject.GetComponent<Button>().interactable = true;
                if (!CheckHand)
                {
                    transform.Find("Plus").gameObject.transform.GetChild(0).gameObject.SetActive(true);
                }
            }
            
            
        }else
        {
            number.GetComponent<Button>().interactable = false;
            number.transform.GetChild(0).gameObject.SetActive(false);
            // After the first Plus or Total press, markers stay hidden on later buttons.
            CheckHand = true;
            if (number.transform.name == "Total")
            {
                ScreenText.text = TotalAmount + "";
              
                // The delay lets the total show on screen before the counter manager is told.
                Invoke(nameof(cash),0.2f);
            }
            else
            {
                CalculatorScreen.text += "+";
                ItemCounter++;
                _counter.AfterScanig();
            }
            GetComponent<TweenScale>().PlayReverse();
        }
    }
    public void cash()
    {
         _counter.AfterScanig();
    }
}
