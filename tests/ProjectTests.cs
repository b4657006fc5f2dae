using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;

  public class ConnectTests
  {
    [Fact]
    public void ConnectSendsProjectStateRequestToProcessId()
    {
      Kernel.UseController();
      using (Kernel kernel = new Kernel())
      {
        PmProject project = new PmProject(Kernel.Texts());
        kernel.Receive<PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1>();
        Assert.Equal(3, kernel.LastHeader.user_def);
        kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED, "");

        project.StopUplink();
        project.StopDownlink();
        project.Dispose();
      }
    }
  }
}
