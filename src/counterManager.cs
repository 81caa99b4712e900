using UnityEngine;

/// <summary>
/// The cash counter. Calculator calls AfterScanig after each Plus and after Total; CashierDrawMange
/// calls DoneCash when the last note is deposited.
/// </summary>
public class counterManager : MonoBehaviour
{
    public Calculator calculator;
    public CashierDrawMange cashierDraw;
    private int itemsDone;

    public void AfterScanig()
    {
        itemsDone++;
        if (itemsDone < calculator.Size)
        {
            // Invoked a moment later: the PlayReverse that follows in InputFromCalculator would
            // otherwise hide the new price.
            calculator.Invoke(nameof(Calculator.SetPrize), 0.5f);
        }
        else
        {
            cashierDraw.PlaceAmount(calculator.TotalAmount);
        }
    }

    public void DoneCash()
    {
        objectiveCOntrol.instace.TickItemPick();
    }
}
