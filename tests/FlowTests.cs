namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using DRAVEVIO.Robotics.Controllers;
  using Xunit;

  public class FlowTests : KernelTest
  {
    public FlowTests()
    {
      Project.OpenProject("Demo");
    }

    [Fact]
    public void FlowStateAndStatisticsRequestsAddressTheFlow()
    {
      Project.RequestFlowState("Flow1", StateID.Running);
      PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 state = Kernel.Receive<PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1>();
      Assert.Equal(1, state.context_index);
      Assert.Equal((int)StateID.Running, state.user_data);

      Project.RequestFlowStatistics("Flow1");
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_GET_CONTEXT_STATISTICS_PARAM_1>().context_index);
    }
  }
}
