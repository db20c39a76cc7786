using System;
using System.ComponentModel;
using System.Reflection;

namespace Solvonex.Tests
{
	/// <summary>
	/// A licence context of the tests' own: it answers, for the control under test alone, the saved key that
	/// SolvonexLicenseProviderStd checks. Use it as `using (TestLicense.For(typeof(Led))) { ... }`.
	/// </summary>
	public sealed class TestLicense : LicenseContext, IDisposable
	{
		private readonly Type m_Type;
		private readonly LicenseContext m_Previous;

		private TestLicense(Type type)
		{
			m_Type = type;
			// Contexts must be disposed in reverse order, since each restores only the one it
			// replaced.
			m_Previous = LicenseManager.CurrentContext;
			LicenseManager.CurrentContext = this;
		}

		public static TestLicense For(Type type)
		{
			return new TestLicense(type);
		}

		public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
		{
			// Any other type gets no key, so building it inside this context fails its licence
			// check.
			return type == m_Type ? "<license-key-" + type.Name.ToLowerInvariant() + ">" : null;
		}

		public void Dispose()
		{
			LicenseManager.CurrentContext = m_Previous;
		}
	}
}
