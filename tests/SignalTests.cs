/*
 * Tests signals, the gripper and activators against the controller's IO system. The constructor
 * opens Demo so the controller, workarea and gripper signals are loaded. Signals are subscribed
 * before IO writes so that their CurrentValue follows the controller and their SignalChanged
 * events can be counted. Activator and zone states are computed from group bits or set states,
 * without the IO system.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
  using Xunit;

  public class SignalTests : KernelTest
  {
    public SignalTests()
    {
      Project.OpenProject("Demo");
    }

    private IOSystem IO
    {
      get { return Project.Controller.IOSystem; }
    }

    [Fact]
    public void SignalsWriteOutputsAndFollowChanges()
    {
      PmSignalCollection errorSignals = Project.ControllerCollection.Item(0).SignalCollection;
      PmSignal trigger = errorSignals.Item(0);
      PmSignal source = errorSignals.Item(1);
      PmSignal missing = errorSignals.Item(2);
      PmSignal ready = Project.WorkareaCollection.Item("Infeeder").SignalCollection.Item(0);
      // Built directly from a signal name rather than taken from the project setup.
      PmSignal layers = new PmSignal(IO, "giLayerCount");
      int changes = 0;
      foreach (PmSignal signal in new[] { trigger, source, missing, ready, layers })
      {
        // Subscribe comes before any write, or the changes below would not be seen.
        signal.Subscribe();
        signal.SignalChanged += (sender, e) => changes++;
      }

      // After 5 is written, the trigger reads back 1.
      trigger.WriteToController(5);
      Assert.Equal(1, trigger.CurrentValue);
      trigger.WriteToController(0);
      Assert.Equal(0, trigger.CurrentValue);
      source.WriteToController(200);
      Assert.Equal(200, source.CurrentValue);
      ((DigitalSignal)IO.GetSignal("diInfeederReady")).Set();
      Assert.Equal(1, ready.CurrentValue);
      ((GroupSignal)IO.GetSignal("giLayerCount")).Write(9);
      Assert.Equal(9, layers.CurrentValue);
      // Five changes: the trigger twice (to 1, then 0), and once each for the source, the ready
      // input and the layer group.
      Assert.Equal(5, changes);

      // A signal whose type is N/A ignores writes. Writing to the ready input leaves it at 1 as
      // well.
      Assert.Equal("N/A", missing.Type);
      missing.WriteToController(1);
      ready.WriteToController(0);
      Assert.Equal(0, missing.CurrentValue);
      Assert.Equal(1, ready.CurrentValue);
    }

    [Fact]
    public void GroupValueAboveItsMaximumIsRefusedByTheController()
    {
      PmSignal source = Project.ControllerCollection.Item(0).SignalCollection.Item(1);

      Assert.Equal(255, source.MaxValue);
      // The controller refuses 256 with a GeneralException rather than clamping it to the maximum
      // of 255.
      Assert.Throws<GeneralException>(() => source.WriteToController(256));
    }

    [Fact]
    public void GripperWritesTheSumOfItsActivatorsAndFollowsTheOutput()
    {
      PmGripper gripper = Project.GripperCollection.Item(0);
      PmActivator first = (PmActivator)gripper.Activators["Vacuum1"];
      PmActivator second = (PmActivator)gripper.Activators["Vacuum2"];
      gripper.Subscribe();

      // An activator's state decides its bit value: here state 0 gives the first activator 1, and
      // state 1 gives the second 8.
      first.SetActivatorState(0);
      second.SetActivatorState(1);
      Assert.Equal(1u, first.Value);
      Assert.Equal(8u, second.Value);
      gripper.WriteToController();

      // The gripper wrote the sum of its activators, 1 + 8 = 9, to its group output.
      Assert.Equal(9, gripper.CurrentGroupSignalValue);
      ((GroupSignal)IO.GetSignal("goGripper")).Write(4);
      // A write from outside to the group output is followed too.
      Assert.Equal(4, gripper.CurrentGroupSignalValue);
    }

    [Fact]
    public void ActivatorStatesFromGroupBitsAndZoneState()
    {
      PmToolConfig config = Project.GripperCollection.Item(0).ToolConfigList[0];
      PmZone zone = config.ZoneList[0];
      PmActivator first = zone.ActivatorCollection.Item(0);
      PmActivator second = zone.ActivatorCollection.Item(1);

      // Both activators read these four group bits, and each takes its state from its own bits.
      bool[] bothDeactivated = { false, true, false, true };
      first.SetActivatorState(bothDeactivated);
      second.SetActivatorState(bothDeactivated);
      zone.SetZoneState();
      Assert.Equal(1, zone.State);
      Assert.Equal(8u, second.Value);

      first.SetActivatorState(new[] { true, false, false, true });
      zone.SetZoneState();
      Assert.Equal(0, first.State);
      // Once the first activator reads 0 and the second does not, the zone state is 99.
      Assert.Equal(99, zone.State);

      first.SetActivatorState(new[] { false, false, false, true });
      Assert.Equal(2, first.State);

      // With these constructor arguments, state 2 gives Value 0, and state 0 gives Value 16.
      PmActivator single = new PmActivator("Blow", 1, 0, 0, 4, 1);
      single.SetActivatorState(2);
      Assert.Equal(0u, single.Value);
      single.SetActivatorState(0);
      Assert.Equal(16u, single.Value);
      Assert.Equal(0, single.State);

      // A zone with no activators cannot work out its state, and it throws.
      Assert.Contains("PmZone.SetZoneState failed", Assert.Throws<Exception>(() => new PmZone("Empty").SetZoneState()).Message);
    }
  }
}
