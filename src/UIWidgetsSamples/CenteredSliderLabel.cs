/*
 * Shows the integer value of the CenteredSlider on the same object in a label, and keeps it
 * updated through the slider's change event.
 */
namespace UIWidgetsSamples
{
	using UIWidgets;
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Centered slider demo.
	/// </summary>
	[RequireComponent(typeof(CenteredSlider))]
	public class CenteredSliderLabel : MonoBehaviour
	{
		[SerializeField]
		Text label;

		CenteredSlider slider;

		void Start()
		{
			slider = GetComponent<CenteredSlider>();
			if (slider != null)
			{
				slider.OnValuesChange.AddListener(ValueChanged);

				// Fills the label with the current value before any change event fires.
				ValueChanged(slider.Value);
			}
		}

		void ValueChanged(int value)
		{
			label.text = value.ToString();
		}

		void OnDestroy()
		{
			if (slider != null)
			{
				// Removes the listener so the slider no longer calls this component after it is
				// destroyed.
				slider.OnValuesChange.RemoveListener(ValueChanged);
			}
		}
	}
}
