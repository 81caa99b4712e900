/*
 * Pays out an amount as note or coin objects and counts them back. PlaceAmount splits the amount
 * greedily into 50, 20, 10, 5, 2 and 1 units. It clones the matching template for each piece under
 * the fifty template's parent and adds each piece to a pending count. DepositDrop runs once per
 * dropped piece, lowers the count, and calls DoneCash on the counter manager when the count hits
 * zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CashierDrawMange : MonoBehaviour
{
      public GameObject One;
      public GameObject two;
      public GameObject five;
      public GameObject ten;
      public GameObject twenty;
      public GameObject fifty;

      public counterManager _counter;
      private int balanceinAccount;
      private int DepositeCounter;
      private int TotalAmount ;
   
    void Start()
    {
        
    }
    
    void Update()
    {
        
    }
    
    public void DepositDrop(int Amount)
    {
        SoundController.instance.PlayOnShotSound(SoundController.instance.Tap);
        DepositeCounter--;
        // DoneCash fires only on an exact return to zero. An amount of zero places nothing, so it
        // never triggers.
        if (DepositeCounter == 0)
        {
            _counter.DoneCash();
        }
    }

    public  void PlaceAmount(int amount)
    {
        // For 87 this gives one 50, then from 37 one 20, from 17 one 10, from 7 one 5 and from 2
        // one 2. That is five pieces and no 1s.
        int n = amount / 50;
        DepositeCounter += n;
        for (int i = 0; i < n; i++)
        {
            GameObject instance = Instantiate(fifty,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 50;
        }

        n = amount / 20;
        DepositeCounter += n;

        for (int i = 0; i < n; i++)
        {
            // Every denomination is cloned under the fifty template's parent, so all pieces share
            // one container.
            GameObject instance = Instantiate(twenty,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 20;
        }

        n = amount / 10;
        DepositeCounter += n;
        
        for (int i = 0; i < n; i++)
        {
            GameObject instance = Instantiate(ten,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 10;
        }

        n = amount / 5;
        DepositeCounter += n;
        
        for (int i = 0; i < n; i++)
        {
            GameObject instance = Instantiate(five,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 5;
        }
        
        n = amount / 2;
        DepositeCounter += n;
        for (int i = 0; i < n; i++)
        {
            GameObject instance = Instantiate(two,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 2;
        }

        // After the 2s, the remainder is 0 or 1.
        n = amount;
        DepositeCounter += n;
        for (int i = 0; i < n; i++)
        {
            GameObject instance = Instantiate(One,fifty.transform.parent);
            instance.SetActive(true);
            amount -= 1;
        }
    }
    
    public void GenerateParticle(GameObject particle)
    {
        // The clone goes under the template's own parent and is activated, so the template itself
        // can stay inactive.
        GameObject instance = Instantiate(particle, particle.transform.parent);
        instance.SetActive(true);
    }
    
}
