// Stand-in for Unity's MonoBehaviour, its coroutines and its yield instructions. Not Unity's code:
// only the members that the scripts call; Engine.cs runs them.
using System;
using System.Collections;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		/// <summary>Runs to its first yield at once, then on in later frames.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			Routine r = new Routine { owner = this, body = routine };
			Engine.Step(r);
			return new Coroutine();
		}

		/// <summary>Calls the method by name, as a message, which starts the routine it returns.</summary>
		public Coroutine StartCoroutine(string methodName) {
			Engine.Send(this, methodName);
			return new Coroutine();
		}

		public void Invoke(string methodName, float time) {
			Engine.timers.Add(new Timer { owner = this, method = methodName, at = Engine.clock + time });
		}

		public bool IsInvoking(string methodName) {
			return Engine.timers.Exists(t => t.owner == this && t.method == methodName);
		}
	}

	public class YieldInstruction {
	}

	public sealed class Coroutine : YieldInstruction {
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction {
	}

	public abstract class CustomYieldInstruction {
		public abstract bool keepWaiting { get; }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute(string header) {
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute {
		public SpaceAttribute(float height) {
		}
	}
}
