// Stand-in for Unity's UI components (UnityEngine.UI). Not Unity's code: only the members that the
// scripts and the host call. There is no renderer: the host prints what they show.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
		public float fillAmount { get; set; } = 1;

		public bool IsActive() {
			return enabled && gameObject.activeInHierarchy;
		}
	}

	public class Text : Behaviour {
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public class Button : Behaviour {
		public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();

		/// <summary>The listeners that the editor wires to the button.</summary>
		[Serializable]
		public class ButtonClickedEvent {
			List<Action> calls = new List<Action>();

			public void AddListener(Action call) {
				calls.Add(call);
			}

			public void Invoke() {
				foreach (Action call in calls) call();
			}
		}
	}

	public class Toggle : Behaviour {
		public bool isOn { get; set; }
	}
}
