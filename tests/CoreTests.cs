/*
 * Tests that a sub-class tracks whether it differs from its defaults, that a value raises its
 * change events once per real change, and that controls declaring a finalizer leave their managed
 * dispose alone when they are collected undisposed. The finalizer test walks every type of the
 * control assembly, makes each one with its licence in force, and counts how many the collector
 * reclaims.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class CoreTests
	{
		[Fact]
		public void SubClassPropertySetAwayFromItsDefaultIsSerializedAndResetRestoresIt()
		{
			UIControlSwitchSlider ui = new UIControlSwitchSlider();
			ISubClassBase sub = ui;
			// A fresh UIControlSwitchSlider holds only default settings, so it reports nothing to
			// serialize.
			Assert.False(sub.ShouldSerialize());

			ui.KeyboardEnabled = true;
			Assert.True(sub.ShouldSerialize());

			sub.ResetToDefault();
			Assert.False(ui.KeyboardEnabled);
			Assert.False(sub.ShouldSerialize());
		}

		[Fact]
		public void ValueRaisesChangingAndChangedOncePerChangeAndNotForAnEqualValue()
		{
			ValueDouble value = new ValueDouble();
			int changing = 0, changed = 0;
			double seen = double.NaN;
			// The handler reads AsDouble while Changing runs; the later check that this is 0.0
			// shows the event fires while the old value is still stored.
			value.Changing += delegate(object s, ValueDoubleEventArgs e) { changing++; seen = value.AsDouble; };
			value.Changed += delegate(object s, ValueDoubleEventArgs e) { changed++; Assert.Equal(2.5, e.ValueNew); };

			value.AsDouble = 2.5;
			// An equal value must raise neither event, so both counts stay at 1.
			value.AsDouble = 2.5;

			Assert.Equal(1, changing);
			Assert.Equal(1, changed);
			Assert.Equal(0.0, seen);
			Assert.Equal(2.5, value.AsDouble);
		}

		[Fact]
		public void AControlThatIsNeverDisposedIsFinalizedWithoutItsManagedDispose()
		{
			int finalized = 0;
			foreach (Type type in typeof(ControlBase).Assembly.GetTypes())
			{
				// Only Control types that declare their own Finalize are tried; all the others are
				// skipped.
				if (!typeof(Control).IsAssignableFrom(type) || type.GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
				{
					continue;
				}
				int disposed = 0;
				WeakReference collected = null;
				using (TestLicense.For(type))
				{
					// made on a thread of its own, so that nothing on this stack holds it
					Thread thread = new Thread(() =>
					{
						Control control = (Control)Activator.CreateInstance(type);
						control.Disposed += delegate { disposed++; };
						collected = new WeakReference(control);
					});
					thread.Start();
					thread.Join();
				}
				// Collecting and then waiting for pending finalizers makes sure the finalizers of
				// unreachable controls have run before the counts are read.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				// a control whose handle was made (by its auto-size) stays held by its window until it is disposed
				finalized += collected.IsAlive ? 0 : 1;
				Assert.True(disposed == 0, type.Name + " ran its managed dispose on the finalizer thread");
			}
			// More than ten of the tried types must have been reclaimed, so that the dispose check
			// covers real finalizer runs.
			Assert.True(finalized > 10);
		}
	}
}
