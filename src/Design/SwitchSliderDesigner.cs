/*
 * Hides the BackgroundImage, ImeMode, RightToLeft and Text properties and their matching change
 * events from SwitchSlider at design time.
 */
using System.Collections;

namespace Solvonex.Design
{
/// <summary>
/// Summary description for SwitchSlider Designer
/// </summary>
public class SwitchSliderDesigner : ControlDesigner
	{
	protected override void PostFilterProperties(IDictionary properties)
		{
		// The base filtering runs first, so these removals act on the final property set.
		base.PostFilterProperties(properties);
		properties.Remove("BackgroundImage");
		properties.Remove("ImeMode");
		properties.Remove("RightToLeft");
		properties.Remove("Text");
		}
	
	protected override void PostFilterEvents(IDictionary events)
		{
		base.PostFilterEvents(events);
		events.Remove("BackgroundImageChanged");
		events.Remove("ImeModeChanged");
		events.Remove("RightToLeftChanged");
		events.Remove("TextChanged");
		}
	}
}
