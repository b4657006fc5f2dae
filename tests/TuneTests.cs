/*
 * Tests tune commands and replies, and the work-area rotation values read from tune data. The
 * constructor opens Demo, so every tune command carries its name. Each reply is raised as its own
 * project event, which the test waits for after taking the command.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using Xunit;

  public class TuneTests : KernelTest
  {
    public TuneTests()
    {
      Project.OpenProject("Demo");
    }

    [Fact]
    public void TuneCommandsCarryProjectNameAndRepliesRaiseEvents()
    {
      PmProject.WATuneEventArgs workArea = null;
      PmProject.ProductTuneEventArgs product = null;
      PmProject.ResetTuneEventArgs reset = null;
      Project.WATuneData += (sender, e) => workArea = e;
      Project.ProductTuneData += (sender, e) => product = e;
      Project.ResetTuneData += (sender, e) => reset = e;

      // The float value and the parameter are sent unchanged, and the reply's tune value comes
      // back as the event's Value.
      Project.SetWorkAreaTune(1, 2.5f, 1, PMRC_WORK_AREA_TUNE_PARAMETER.PMRC_WORK_AREA_TUNE_OFFSET_Y);
      PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1 setWorkArea = Kernel.Receive<PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1>();
      Assert.Equal("Demo", setWorkArea.project_name.@string);
      Assert.Equal(PMRC_WORK_AREA_TUNE_PARAMETER.PMRC_WORK_AREA_TUNE_OFFSET_Y, setWorkArea.parameter);
      Assert.Equal(2.5f, setWorkArea.tune_value);
      PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_PARAM_1 workAreaReply = new PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_PARAM_1();
      workAreaReply.tune_value = 2.5f;
      Kernel.Reply(workAreaReply);
      Assert.True(Kernel.WaitFor(() => workArea != null));
      Assert.Equal(2.5f, workArea.Value);

      // The true argument arrives as apply_to_lower_layers.
      Project.SetProductTune(1, 900f, 1, true, PMRC_PRODUCT_TUNE_PARAMETER.PMRC_PRODUCT_TUNE_TCP_SPEED);
      PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1 setProduct = Kernel.Receive<PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1>();
      Assert.Equal("Demo", setProduct.project_name.@string);
      Assert.True(setProduct.apply_to_lower_layers);
      PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1 productReply = new PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1();
      productReply.status = PMRC_STATUS.PMRC_STATUS_REJECT;
      Kernel.Reply(productReply);
      Assert.True(Kernel.WaitFor(() => product != null));
      // A REJECT status is passed on in the event rather than being raised as a failure.
      Assert.Equal(PMRC_STATUS.PMRC_STATUS_REJECT, product.Status);

      Project.ResetTuneValues();
      Assert.Equal("Demo", Kernel.Receive<PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1>().project_name.@string);
      // An empty reply is enough to raise ResetTuneData.
      Kernel.Reply(new PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1());
      Assert.True(Kernel.WaitFor(() => reset != null));
    }

    [Fact]
    public void WorkAreaTuningHoldsRotationAsQuaternionAndAngles()
    {
      PmTuneValuesCollection tunes = Project.TuningCollection.Item("Infeeder").TuningCollection;

      // Item 2 holds the rotation as a quaternion and item 3 holds it as angles. The angles are
      // compared to three decimal places.
      PmTuneValue rotation = tunes.Item(2);
      PmTuneValue angles = tunes.Item(3);
      Assert.Equal(0.7071068, rotation.Rotq4);
      Assert.Equal(90.0, angles.z_angle, 3);
      Assert.Equal(0.0, angles.x_angle, 3);
      Assert.Equal(0.0, tunes.Item(5).z_angle, 3);
      Assert.Equal(6, tunes.Count);
    }
  }
}
