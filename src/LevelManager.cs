using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;
    // The number of goods to check out in this level, set on the level's scene.
    public int TotalItems;

    void Awake()
    {
        instance = this;
    }
}
