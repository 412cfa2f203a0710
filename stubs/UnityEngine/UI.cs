// A stand-in for the Unity engine's UI button: it keeps the handlers and calls them on a click.
using System;

namespace UnityEngine.UI {
    public class Button : MonoBehaviour {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent {
            private Action calls;

            public void AddListener(Action call) => calls += call;

            public void Invoke() => calls?.Invoke();
        }
    }
}
