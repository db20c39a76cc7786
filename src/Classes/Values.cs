using System;
using System.ComponentModel;
using Solvonex.Delegates;

namespace Solvonex.Classes
{
	/// <summary>
	/// The new value of a ValueBoolean, before and after it changes
	/// </summary>
	public class ValueBooleanEventArgs : EventArgs
	{
		/// <summary>
		/// The args carry only the new value; during Changing the owner's property still holds the
		/// old one.
		/// </summary>
		private readonly bool m_ValueNew;

		public ValueBooleanEventArgs(bool valueNew)
		{
			m_ValueNew = valueNew;
		}

		public bool ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's bool value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueBoolean : SubClassBase
	{
		private bool m_Value;

		public event ValueBooleanEventHandler Changing;
		public event ValueBooleanEventHandler Changed;

		public ValueBoolean()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsBoolean()
		{
			return PropertyShouldSerialize("AsBoolean");
		}

		private void ResetAsBoolean()
		{
			PropertyReset("AsBoolean");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public bool AsBoolean
		{
			get { return m_Value; }
			set
			{
				// The default is updated on every set, before the equality test and before any
				// handler runs.
				PropertyUpdateDefault("AsBoolean", value);
				// Assigning the current value raises no events.
				if (m_Value == value)
				{
					return;
				}
				// Changing runs before the field is set, so handlers read the old value from
				// AsBoolean and the new one from the args. Nothing here lets a handler cancel, but
				// an exception thrown from one leaves the value as it was.
				if (Changing != null)
				{
					Changing(this, new ValueBooleanEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsBoolean");
				// Changed comes after DoPropertyChange, so its handlers see the stored value.
				if (Changed != null)
				{
					Changed(this, new ValueBooleanEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			return Convert.ToString(m_Value);
		}
	}

	/// <summary>
	/// The new value of a ValueDouble, before and after it changes
	/// </summary>
	public class ValueDoubleEventArgs : EventArgs
	{
		private readonly double m_ValueNew;

		public ValueDoubleEventArgs(double valueNew)
		{
			m_ValueNew = valueNew;
		}

		public double ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's double value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueDouble : SubClassBase
	{
		private double m_Value;

		public event ValueDoubleEventHandler Changing;
		public event ValueDoubleEventHandler Changed;

		public ValueDouble()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsDouble()
		{
			return PropertyShouldSerialize("AsDouble");
		}

		private void ResetAsDouble()
		{
			PropertyReset("AsDouble");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public double AsDouble
		{
			get { return m_Value; }
			set
			{
				PropertyUpdateDefault("AsDouble", value);
				// NaN never equals itself, so assigning NaN again counts as a change and raises
				// both events each time.
				if (m_Value == value)
				{
					return;
				}
				if (Changing != null)
				{
					Changing(this, new ValueDoubleEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsDouble");
				if (Changed != null)
				{
					Changed(this, new ValueDoubleEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			// Convert.ToString uses the current culture, so the decimal separator varies.
			return Convert.ToString(m_Value);
		}
	}

	/// <summary>
	/// The new value of a ValueInteger, before and after it changes
	/// </summary>
	public class ValueIntegerEventArgs : EventArgs
	{
		private readonly int m_ValueNew;

		public ValueIntegerEventArgs(int valueNew)
		{
			m_ValueNew = valueNew;
		}

		public int ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's int value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueInteger : SubClassBase
	{
		private int m_Value;

		public event ValueIntegerEventHandler Changing;
		public event ValueIntegerEventHandler Changed;

		public ValueInteger()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsInteger()
		{
			return PropertyShouldSerialize("AsInteger");
		}

		private void ResetAsInteger()
		{
			PropertyReset("AsInteger");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public int AsInteger
		{
			get { return m_Value; }
			set
			{
				PropertyUpdateDefault("AsInteger", value);
				if (m_Value == value)
				{
					return;
				}
				if (Changing != null)
				{
					Changing(this, new ValueIntegerEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsInteger");
				if (Changed != null)
				{
					Changed(this, new ValueIntegerEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			return Convert.ToString(m_Value);
		}
	}

	/// <summary>
	/// The new value of a ValueLong, before and after it changes
	/// </summary>
	public class ValueLongEventArgs : EventArgs
	{
		private readonly long m_ValueNew;

		public ValueLongEventArgs(long valueNew)
		{
			m_ValueNew = valueNew;
		}

		public long ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's long value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueLong : SubClassBase
	{
		private long m_Value;

		public event ValueLongEventHandler Changing;
		public event ValueLongEventHandler Changed;

		public ValueLong()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsLong()
		{
			return PropertyShouldSerialize("AsLong");
		}

		private void ResetAsLong()
		{
			PropertyReset("AsLong");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public long AsLong
		{
			get { return m_Value; }
			set
			{
				PropertyUpdateDefault("AsLong", value);
				if (m_Value == value)
				{
					return;
				}
				if (Changing != null)
				{
					Changing(this, new ValueLongEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsLong");
				if (Changed != null)
				{
					Changed(this, new ValueLongEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			return Convert.ToString(m_Value);
		}
	}

	/// <summary>
	/// The new value of a ValueString, before and after it changes
	/// </summary>
	public class ValueStringEventArgs : EventArgs
	{
		private readonly string m_ValueNew;

		public ValueStringEventArgs(string valueNew)
		{
			m_ValueNew = valueNew;
		}

		public string ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's string value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueString : SubClassBase
	{
		private string m_Value;

		public event ValueStringEventHandler Changing;
		public event ValueStringEventHandler Changed;

		public ValueString()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsString()
		{
			return PropertyShouldSerialize("AsString");
		}

		private void ResetAsString()
		{
			PropertyReset("AsString");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public string AsString
		{
			get { return m_Value; }
			set
			{
				PropertyUpdateDefault("AsString", value);
				// String equality compares contents ordinally. Null and empty differ, so swapping
				// one for the other raises the events.
				if (m_Value == value)
				{
					return;
				}
				if (Changing != null)
				{
					Changing(this, new ValueStringEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsString");
				if (Changed != null)
				{
					Changed(this, new ValueStringEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			// Returns null while the value is null.
			return Convert.ToString(m_Value);
		}
	}

	/// <summary>
	/// The new value of a ValueDateTime, before and after it changes
	/// </summary>
	public class ValueDateTimeEventArgs : EventArgs
	{
		private readonly DateTime m_ValueNew;

		public ValueDateTimeEventArgs(DateTime valueNew)
		{
			m_ValueNew = valueNew;
		}

		public DateTime ValueNew
		{
			get { return m_ValueNew; }
		}
	}

	/// <summary>
	/// A control's DateTime value: raises Changing before and Changed after each change
	/// </summary>
	public class ValueDateTime : SubClassBase
	{
		private DateTime m_Value;

		public event ValueDateTimeEventHandler Changing;
		public event ValueDateTimeEventHandler Changed;

		public ValueDateTime()
		{
			DoCreate();
		}

		private bool ShouldSerializeAsDateTime()
		{
			return PropertyShouldSerialize("AsDateTime");
		}

		private void ResetAsDateTime()
		{
			PropertyReset("AsDateTime");
		}

		[Description("The value"), RefreshProperties(RefreshProperties.All)]
		public DateTime AsDateTime
		{
			get { return m_Value; }
			set
			{
				PropertyUpdateDefault("AsDateTime", value);
				// DateTime equality compares ticks only, so a value that differs just in Kind
				// counts as unchanged and raises nothing.
				if (m_Value == value)
				{
					return;
				}
				if (Changing != null)
				{
					Changing(this, new ValueDateTimeEventArgs(value));
				}
				m_Value = value;
				DoPropertyChange(this, "AsDateTime");
				if (Changed != null)
				{
					Changed(this, new ValueDateTimeEventArgs(value));
				}
			}
		}

		public override string ToString()
		{
			// Written in the current culture's date and time format.
			return Convert.ToString(m_Value);
		}
	}

}
