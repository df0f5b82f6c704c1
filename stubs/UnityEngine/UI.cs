// Stand-in for Unity's UnityEngine.UI (the engine can't be had here): nothing is drawn; the host
// prints the texts and clicks the buttons.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        /// <summary>
        /// What a click calls, as set in the scene.
        /// </summary>
        public Action onClick;
    }
}
