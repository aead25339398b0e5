/*
 * Clears the username and password fields of a dialog, and checks that both are filled.
 */
namespace UIWidgetsSamples
{
	using UnityEngine;
	using UnityEngine.UI;

	/// <summary>
	/// Dialog input helper.
	/// </summary>
	public class DialogInputHelper : MonoBehaviour
	{
		[SerializeField]
		public InputField Username;

		[SerializeField]
		public InputField Password;

		/// <summary>
		/// Refresh input fields.
		/// </summary>
		public void Refresh()
		{
			Username.text = string.Empty;
			Password.text = string.Empty;
		}
	
		/// <summary>
		/// Validate input fields. Active empty field.
		/// </summary>
		/// <returns>The validation result.</returns>
		public bool Validate()
		{
			// The username needs at least one non-whitespace character. Any non-empty password
			// passes, even one made only of spaces.
			var username = Username.text.Trim().Length > 0;
			var password = Password.text.Length > 0;

			// Only the first empty field gets focus; when both are empty, Username is selected.
			if (!username)
			{
				Username.Select();
			}
			else if (!password)
			{
				Password.Select();
			}

			return username && password;
		}
	}
}
