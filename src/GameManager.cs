/*
 * Holds only a nested enum of three game states, with no fields or methods.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public enum GameState
    {
        Menu,
        Playing,
        LevelComplete
    }
}
