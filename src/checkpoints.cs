using UnityEngine;

/// <summary>
/// The cash-counter checkpoint. objectiveCOntrol reads and clears cashierReached, and clears
/// CanPick after each objective.
/// </summary>
public class checkpoints : MonoBehaviour
{
    public static bool cashierReached;
    public static bool CanPick;
    public static checkpoints _instace;
    public GameObject LevelCompletePanel;

    void Awake()
    {
        _instace = this;
    }

    void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "Player")
        {
            cashierReached = true;
        }
    }

    public void LevelComplete()
    {
        LevelCompletePanel.SetActive(true);
    }
}
