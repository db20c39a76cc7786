using System;
using System.Collections;
using System.Reflection;

namespace Solvonex.Classes
{
	/// <summary>
	/// The defaults of an object's properties, kept by name: what PropertyUpdateDefault records while the
	/// owner sets its defaults, and what PropertyShouldSerialize and PropertyReset compare and restore.
	/// </summary>
	internal sealed class PropertyDefaults
	{
		private readonly object m_Owner;
		private readonly Hashtable m_Defaults = new Hashtable();

		public PropertyDefaults(object owner)
		{
			m_Owner = owner;
		}

		public ICollection Names
		{
			get { return m_Defaults.Keys; }
		}

		/// <summary>
		/// While defaults are being set, the value is recorded. Otherwise, only the first change of
		/// a property with no recorded default records one, the type's zero value; the new value
		/// itself is never recorded.
		/// </summary>
		public void Update(string propertyName, object value, bool settingDefaults)
		{
			if (settingDefaults)
			{
				m_Defaults[propertyName] = value;
			}
			else if (!m_Defaults.ContainsKey(propertyName))
			{
				PropertyInfo info = Find(propertyName);
				if (info != null)
				{
					m_Defaults[propertyName] = DefaultOf(info);
				}
			}
		}

		private PropertyInfo Find(string propertyName)
		{
			// Non-public properties are found as well. A name with no property gives null, which
			// callers turn into no default, no serialization or no reset.
			return m_Owner.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		private object DefaultOf(PropertyInfo info)
		{
			if (m_Defaults.ContainsKey(info.Name))
			{
				return m_Defaults[info.Name];
			}
			// With nothing recorded, a value type's default is its zero instance (0, false,
			// Color.Empty) and a reference type's default is null.
			return info.PropertyType.IsValueType ? Activator.CreateInstance(info.PropertyType) : null;
		}

		/// <summary>
		/// True when the property's stored value differs from its default
		/// </summary>
		public bool ShouldSerialize(string propertyName, object storedValue)
		{
			PropertyInfo info = Find(propertyName);
			if (info == null)
			{
				return false;
			}
			// The static Equals compares a null stored value or a null default without throwing.
			return !Equals(storedValue, DefaultOf(info));
		}

		public void Reset(string propertyName)
		{
			PropertyInfo info = Find(propertyName);
			if (info != null && info.CanWrite)
			{
				// Reset goes through the property's setter, so its change handling runs. Read-only
				// properties are left alone.
				info.SetValue(m_Owner, DefaultOf(info), null);
			}
		}

		public object Read(string propertyName)
		{
			PropertyInfo info = Find(propertyName);
			return info == null ? null : info.GetValue(m_Owner, null);
		}
	}
}
