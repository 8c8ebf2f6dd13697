/*
 * A scrollbar that sends its value to a named cross-platform input axis each time the value
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

using UnitySampleAssets.CrossPlatformInput;


namespace UnitySampleAssets.CrossPlatformInput
{
	public class InputAxisScrollbar : Scrollbar
	{
		public string axis;
		protected override void OnEnable(){
			base.OnEnable ();
			onValueChanged.AddListener (HandleInput);
		}

		void HandleInput(float arg0){

			// Maps 0 to 1 onto -1 to 1; for example, 0.5 gives 0.
			CrossPlatformInputManager.SetAxis (axis, this.value * 2f - 1f);
		}
	}
}
