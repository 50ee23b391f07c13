// Stand-in for Unity's UI components (uGUI): they hold the state the scripts set and read; nothing is drawn.
using System;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement { internal static class Namespace { } }

namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public abstract class MaskableGraphic : Graphic { }

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : MaskableGraphic
	{
		string value = "";

		public string text { get => value; set => this.value = value ?? ""; }

		// Laid out as lines of about 30 characters, 30 units high and 14 wide per character.
		public float preferredHeight => 30f * Math.Max(1, (value.Length + 29) / 30 + value.Split('\n').Length - 1);
		public float preferredWidth => 14f * value.Length;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
		public void Select() { }
	}

	public class Button : Selectable { }

	public class Slider : Selectable
	{
		public float value { get; set; }
	}

	public class InputField : Selectable
	{
		string value = "";

		public string text
		{
			get => value;
			set { this.value = value ?? ""; if (textComponent) textComponent.text = this.value; }
		}

		// The Text that shows the field's text, as Unity's InputField writes it.
		public Text textComponent { get; set; }

		public Graphic placeholder => transform.Find("Placeholder").GetComponent<Text>();
	}

	public class LayoutElement : UIBehaviour
	{
		public float preferredHeight { get; set; }
	}

	public class Shadow : UIBehaviour
	{
		public Color effectColor { get; set; }
	}

	public class Outline : Shadow { }
}
