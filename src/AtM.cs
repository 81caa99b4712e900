/*
 * Runs the ATM use sequence. It hides the joystick and snaps the player to this object's position
 * and rotation, then plays the player's ATM animation. Particles appear after three seconds, and
 * control returns after five, when the objective is ticked.
 */
using UnityEngine;

public class AtM : MonoBehaviour
{
   
    public GameObject Player;
    public GameObject Joystick;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void ATMenter()
    {
        
        Joystick.SetActive(false);
        // Parenting first lets the local zeroing below copy this object's pose; unparenting
        // afterward keeps that world pose on the player.
        Player.transform.parent = transform;

        Player.transform.localPosition = Vector3.zero;
        Player.transform.localRotation = Quaternion.Euler(Vector3.zero);
        Player.transform.parent = null;
        
        Player.GetComponent<Animator>().SetTrigger("ATM");
        
        // Particles still fires first, because its three-second delay is shorter than the five
        // seconds here.
        Invoke(nameof(ControllerBack), 5);
         Invoke(nameof(Particles), 3);
    }

    private void Particles()
    {
        SoundController.instance.AtMParticles.SetActive(true);
    }

    void ControllerBack()
    {
        SoundController.instance.PlayOnShotSound(SoundController.instance.ATMDone);

        Joystick.SetActive(true);
        objectiveCOntrol.instace.TickItemPick();
        
    }
}
