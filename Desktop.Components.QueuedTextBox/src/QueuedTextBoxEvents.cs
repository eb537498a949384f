/*
 * Both signatures match HandleVisit, so either event can be wired straight to it.
 */
namespace Desktop.Components.QueuedTextBox
{
	public delegate void GoNextEventHandler (object sender, QueuedTextBoxEventArgs e);
	public delegate void GoBackEventHandler (object sender, QueuedTextBoxEventArgs e);
}
