namespace Mpal.Model
{
	/// <summary>
	/// Represents the method to display a message.
	/// Use this delegate to report context to the user in a 
	/// target independent fashion.
	/// </summary>
	/// <param name="message">The message to be displayed.</param>
	public delegate void Message(string message);
}
