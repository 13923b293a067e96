// Stand-in for UnityEngine.Input: the keys and the pointer the host sets, each press seen for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, Alpha9 }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static bool mouseHeld, mouseDown, mouseUp;

        public static Vector3 mousePosition { get; private set; }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        /// <summary>Host side: a key pressed for the next frame.</summary>
        public static void PressKey(KeyCode key) { down.Add(key); }

        /// <summary>Host side: the pointer goes down, moves or goes up at a screen position.</summary>
        public static void Pointer(float x, float y, bool? held)
        {
            mousePosition = new Vector3(x, y, 0f);
            if (held == true && !mouseHeld) mouseDown = true;
            if (held == false && mouseHeld) mouseUp = true;
            if (held.HasValue) mouseHeld = held.Value;
        }

        static GameObject pressed;

        /// <summary>A press raycasts from the main camera through the pointer and sends OnMouseDown to what it hits; the release sends OnMouseUp to the same object.</summary>
        internal static void Dispatch()
        {
            RaycastHit hit;
            if (mouseDown && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mousePosition), out hit))
            {
                pressed = hit.collider.gameObject;
                pressed.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
            }
            if (mouseUp && pressed)
            {
                pressed.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                pressed = null;
            }
        }

        internal static void EndFrame() { down.Clear(); mouseDown = false; mouseUp = false; }
        internal static void Reset() { EndFrame(); mouseHeld = false; mousePosition = Vector3.zero; pressed = null; }
    }
}
