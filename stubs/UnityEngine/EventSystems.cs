// Stand-in for Unity's event system (UnityEngine.EventSystems). Not Unity's code: the pointer down
// and up handlers that the editor wires to a press-and-hold button; the host presses it.
using System;

namespace UnityEngine.EventSystems {
	public class EventTrigger : MonoBehaviour {
		public Action pointerDown, pointerUp;
	}
}
