// Controls that SolvonexLicenseProviderStd names and that are not in the build yet, so that the provider compiles
// meanwhile. Each line goes when its control comes into the build; the file goes when the last one does.
namespace Solvonex.Instrumentation.Standard
{





















}
