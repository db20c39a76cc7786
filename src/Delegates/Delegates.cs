/*
 * Handler types for the events of the Value classes. Each receives the sender and an args object
 * whose ValueNew holds the value being set. That value goes to Changing before the field is stored
 * and to Changed after.
 */
namespace Solvonex.Delegates
{
	public delegate void ValueBooleanEventHandler(object sender, Solvonex.Classes.ValueBooleanEventArgs e);
	public delegate void ValueDoubleEventHandler(object sender, Solvonex.Classes.ValueDoubleEventArgs e);
	public delegate void ValueIntegerEventHandler(object sender, Solvonex.Classes.ValueIntegerEventArgs e);
	public delegate void ValueLongEventHandler(object sender, Solvonex.Classes.ValueLongEventArgs e);
	public delegate void ValueStringEventHandler(object sender, Solvonex.Classes.ValueStringEventArgs e);
	public delegate void ValueDateTimeEventHandler(object sender, Solvonex.Classes.ValueDateTimeEventArgs e);
	public delegate void AddRemoveObjectEventHandler(object sender, Solvonex.Classes.ObjectEventArgs e);
}
