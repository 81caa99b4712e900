/*
 * Shows a red readout at the top center of the screen with the frame time in milliseconds and
 * frames per second, both from a smoothed frame time.
 */
using UnityEngine;
  
public class FPS : MonoBehaviour  
{  
    float deltaTime = 0.0f;  
  
    void Update()  
    {  
        // Exponential smoothing: each frame moves the average a tenth of the way toward the latest
        // frame time.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;  
    }  
   void OnGUI()  
    {  
        int w = Screen.width, h = Screen.height;  
  
        GUIStyle style = new GUIStyle();  
  
        Rect rect = new Rect(0, 0, w, h * 2 / 100);  
        style.alignment = TextAnchor.UpperCenter;  
        // The font is 3% of screen height; at 1080 pixels that is 32.
        style.fontSize = h * 3 / 100;  
        style.normal.textColor = new Color (1.0f, 0.0f, 0.0f, 1.0f);  
        float msec = deltaTime * 1000.0f;  
        float fps = 1.0f / deltaTime;  
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);  
        GUI.Label(rect, text, style);  
    }  
}
