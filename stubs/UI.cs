// Stand-in for UnityEngine.UI (Unity's uGUI package): the Text, Button, Image and Slider members
// the scripts use. Nothing is drawn; the host reads them to show the screen.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
    }

    public class Slider : Component
    {
        float current;
        public float minValue;
        public float maxValue = 1f;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
