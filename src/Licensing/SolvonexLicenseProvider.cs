using System;
using System.ComponentModel;

namespace Solvonex.Licensing
{
	/// <summary>
	/// The licence provider of the Solvonex controls: a control gets a licence only when the key saved for its type
	/// in the licence context is one that LicenseKeyValid accepts.
	/// </summary>
	public abstract class SolvonexLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// True when the key is a valid licence key of the type
		/// </summary>
		protected abstract bool LicenseKeyValid(Type type, string licensekey);

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			string key = context == null ? null : context.GetSavedLicenseKey(type, null);
			if (key != null && LicenseKeyValid(type, key))
			{
				return new SolvonexLicense(key);
			}
			if (allowExceptions)
			{
				throw new LicenseException(type, instance, "No valid licence key was found for " + type.Name + ".");
			}
			return null;
		}

		private sealed class SolvonexLicense : License
		{
			private readonly string m_Key;

			public SolvonexLicense(string key)
			{
				m_Key = key;
			}

			public override string LicenseKey
			{
				get { return m_Key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}
