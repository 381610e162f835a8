// A stand-in for the Unity engine's UI: the controls' state as the scripts in src/ read and set
// it, and the listeners that a change of value or a tap runs.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
    }

    public class Text : Graphic
    {
        public string text = "";

        public TextGenerator cachedTextGenerator
        {
            get { return new TextGenerator(text); }
        }
    }

    public class TextGenerator
    {
        public int characterCount;
        public List<string> lines;

        public TextGenerator(string text)
        {
            text = text ?? "";
            characterCount = text.Length;
            lines = new List<string>(text.Split('\n'));
        }

        public int lineCount
        {
            get { return lines.Count; }
        }
    }

    public class Image : Graphic
    {
        public float fillAmount = 1;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
        public Material material = new Material();
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        // the methods that a tap on the button calls
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        public float value;
    }

    public class Scrollbar : Selectable
    {
        float current;
        public float size;
        public int numberOfSteps;
        public UnityEvent onValueChanged = new UnityEvent();

        // Kept within 0..1; a change runs the listeners.
        public float value
        {
            get { return current; }
            set
            {
                float v = value < 0 ? 0 : value > 1 ? 1 : value;
                if (v != current)
                {
                    current = v;
                    onValueChanged.Invoke();
                }
            }
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        int current;
        public List<OptionData> options = new List<OptionData>();
        public UnityEvent onValueChanged = new UnityEvent();

        // Kept within the options (with none, it stays as it is); a new value runs the listeners.
        // Changing the options leaves it as it is.
        public int value
        {
            get { return current; }
            set
            {
                int v = value < 0 ? 0 : value >= options.Count ? options.Count - 1 : value;
                if (options.Count > 0 && v != current)
                {
                    current = v;
                    onValueChanged.Invoke();
                }
            }
        }

        public void ClearOptions()
        {
            options.Clear();
        }

        public void AddOptions(List<string> names)
        {
            foreach (string n in names)
            {
                options.Add(new OptionData(n));
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public RectTransform content;
    }
}

namespace UnityEngine.EventSystems
{
    // Named by a using in src/ only.
    public class EventSystem : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    // Named by a using in src/ only.
    public class SceneManager
    {
    }
}
