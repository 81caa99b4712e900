/*
 * Declares an empty UnityEvent subclass and a navigation holder whose scene switch loads the named
 * scene and ignores the state argument.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CustomEvents : UnityEvent
{

}

public class NavigationManager
{
    public Dictionary<string, Stack> navigationStacks = new Dictionary<string, Stack>();

    public void SwitchSceneAndState(string sceneName, GameManager.GameState g)
    {
        Application.LoadLevel(sceneName);
    }
}
