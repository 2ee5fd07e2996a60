/*
 * Callback signatures: no arguments, an int ID, or one returned value.
 */
using System;

namespace ApexBaseClasses
{
	public delegate void VoidDelegate();
	public delegate void IntDelegate(int id);
	public delegate DateTime ReturnDateTimeDelegate();
	public delegate bool ReturnBoolDelegate();
	public delegate string ReturnStringDelegate();
}
