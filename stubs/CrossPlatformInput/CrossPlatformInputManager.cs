// Stand-in for CrossPlatformInputManager of Unity's Standard Assets, which no registry here serves.
// With no on-screen control registered, the real one reads Unity's Input; so does this one.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {

	public static class CrossPlatformInputManager {
		public static bool GetButton(string name) {
			return Input.GetButton(name);
		}

		public static bool GetButtonDown(string name) {
			return Input.GetButtonDown(name);
		}

		public static float GetAxis(string name) {
			return Input.GetAxis(name);
		}
	}
}
