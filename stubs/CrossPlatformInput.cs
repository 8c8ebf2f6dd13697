// Stand-in for the Unity sample assets' cross-platform input (CrossPlatformInputManager and
// ButtonHandler): virtual buttons read as down or up for the next frame only, axes keep their value.
using System.Collections.Generic;
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static Presses downs = new Presses();
        static Presses ups = new Presses();
        static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButtonDown(string name)
        {
            return downs.Has(name);
        }

        public static bool GetButtonUp(string name)
        {
            return ups.Has(name);
        }

        public static void SetButtonDown(string name)
        {
            downs.Press(name);
        }

        public static void SetButtonUp(string name)
        {
            ups.Press(name);
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static float GetAxis(string name)
        {
            float value;
            axes.TryGetValue(name, out value);
            return value;
        }
    }

    public class ButtonHandler : MonoBehaviour
    {
        public void SetUpState(string name)
        {
            CrossPlatformInputManager.SetButtonUp(name);
        }
    }
}
