/*
 * Animates picking up an item. On pickup it fires the event, plays a sound and ticks the
 * objective. It then finds the body IK and blends a hold pose in over about a second. Unless the
 * object is the basket, it then drops the item: physics takes over, the pose fades out and the
 * in-basket copy replaces it.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.Events;

public class BakePose : MonoBehaviour {
    
    public InteractionObject Object;
    public OffsetPose holdPose;
    public Vector3 HoldOffset;
    private float holdWeight;
    public FullBodyBipedIK ik;
    public GameObject DummyObject;
    public Sprite image;
    public counterManager _counter;
    public bool iSBasket;
    public UnityEvent PickUp;
    public GameObject InBasket;
    void Start()
    {
        if (!iSBasket)
        {
            // Non-basket items keep their in-basket copy hidden until the drop shows it.
            InBasket.SetActive(false);
        }
    }

    IEnumerator OnPickUp() {
      
        PickUp.Invoke();
        SoundController.instance.PlayOnShotSound(SoundController.instance.ItemPick);
       objectiveCOntrol.instace.TickItemPick();
        ik = FindObjectOfType<FullBodyBipedIK>();
        // The weight grows by frame time, so it passes 1 after roughly one second.
        while (holdWeight < 1f) {
            holdWeight += Time.deltaTime;
            yield return null;
        }
        if (!iSBasket)
        {
            Drop();
        }
    }

    void LateUpdate() {
        if (ik == null) return;

        // This runs after animation each frame and blends the hold pose by holdWeight. Nothing is
        // applied until OnPickUp has found the IK.
        holdPose.Apply(ik.solver, holdWeight, ik.transform.rotation);
    }

    void Update() {
        if (ik == null) return;
    }
   
   
    public  void Drop()
    {
        StartCoroutine(DroppingCoroutine());
    }
    public  IEnumerator DroppingCoroutine()
    {
        // The half-second wait comes before physics and unparenting let the item fall.
        yield return new WaitForSeconds(0.5f);
        GetComponent<Rigidbody>().isKinematic = false;
        transform.parent = null;

        while (holdWeight > 0f)
        {
            // Fading at three times frame time takes about a third of a second from a weight of 1.
            holdWeight -= Time.deltaTime * 3f;
            yield return null;
        }
       
        InBasket.SetActive(true);
        SoundController.instance.PlayOnShotSound(SoundController.instance.IteminBucket);
        
       // Deactivating stops LateUpdate, so the pose is no longer applied.
       gameObject.SetActive(false);
    }

    public void LawnMoving()
    {
        Handling();
    }
    
    public void Handling()
    {
        var interactionSystem = FindObjectOfType<InteractionSystem>().gameObject;
    }
}
