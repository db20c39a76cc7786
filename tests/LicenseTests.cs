/*
 * Checks that the license provider grants a license only for the type whose key the test context
 * holds, returning null for another type, or throwing LicenseException when exceptions are
 * allowed. The control types are looked up by name in the provider's assembly.
 */
using System.ComponentModel;
using Solvonex.Instrumentation.Standard;
using Xunit;

namespace Solvonex.Tests
{
	public class LicenseTests
	{
		[Fact]
		public void ProviderGrantsAValidSavedKeyAndRefusesAMissingOrWrongOne()
		{
			SolvonexLicenseProviderStd provider = new SolvonexLicenseProviderStd();
			System.Type led = typeof(SolvonexLicenseProviderStd).Assembly.GetType("Solvonex.Instrumentation.Standard.Led");
			System.Type knob = typeof(SolvonexLicenseProviderStd).Assembly.GetType("Solvonex.Instrumentation.Standard.Knob");
			using (TestLicense context = TestLicense.For(led))
			{
				License license = provider.GetLicense(context, led, null, false);
				Assert.NotNull(license);
				Assert.Equal("<license-key-led>", license.LicenseKey);

				Assert.Null(provider.GetLicense(context, knob, null, false));
				Assert.Throws<LicenseException>(() => provider.GetLicense(context, knob, null, true));
			}
			using (TestLicense context = TestLicense.For(knob))
			{
				Assert.Null(provider.GetLicense(context, led, null, false));
			}
		}
	}
}
