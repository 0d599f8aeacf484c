using System.Drawing;

namespace OBTEDOR
{
	/// <summary>
	/// The welcome dialog shown at start while the manager is enabled. WelcomeFormDisabled lays
	/// out this case itself (message and "do not show" choice, no Enable button), so it only needs
	/// no main form.
	/// </summary>
	public class WelcomeForm : WelcomeFormDisabled
	{
		public WelcomeForm(Point parentLocation, Size parentSize) : base(null, parentLocation, parentSize)
		{
		}
	}
}
