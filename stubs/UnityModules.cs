// A plain stand-in for Unity's events, UI and scenes.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private Action<T0> calls;
        public void AddListener(Action<T0> call) => calls += call;
        public void Invoke(T0 arg) => calls?.Invoke(arg);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class ToggleGroup : MonoBehaviour { }

    public class Toggle : MonoBehaviour
    {
        public ToggleGroup group;
        private bool on;
        public Events.UnityEvent<bool> onValueChanged = new();
        public bool isOn { get => on; set { if (on != value) onValueChanged.Invoke(on = value); } }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public class PointerEventData { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public static class SceneManager
    {
        public static int sceneCountInBuildSettings; // the host sets it
        private static Scene active;
        public static Scene GetActiveScene() => active;
        /// <summary>
        /// Takes effect at once here, unlike Unity, where the active scene changes only after
        /// loading in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => active.buildIndex = sceneBuildIndex;
    }
}
