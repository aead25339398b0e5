// Stand-in for the UI widget UIWidgets.CenteredSlider: a value that raises OnValuesChange when it changes.
using UnityEngine;
using UnityEngine.Events;

namespace UIWidgets {

	public class CenteredSlider : MonoBehaviour {
		int value;
		public UnityEvent<int> OnValuesChange = new UnityEvent<int>();

		public int Value {
			get { return value; }
			set {
				if (this.value != value) {
					this.value = value;
					OnValuesChange.Invoke(value);
				}
			}
		}
	}
}
