namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using DRAVEVIO.Robotics.Controllers;
  using Xunit;

  public class StartStopTests : KernelTest
  {
    [Fact]
    public void StartWithMotorsOffIsRefused()
    {
      Project.OpenProject("Demo");
      Project.StartProject();

      Assert.True(Kernel.WaitFor(() => Errors.Count > 0));
      Assert.Equal("Failed to start the project", Errors[0].Error);
      Assert.Equal("The controller is not in motors on", Errors[0].Message);
      Assert.Equal(StateID.Stopped, Project.CurrentState);
      Assert.Null(Kernel.TryReceive(300));
    }
  }
}
