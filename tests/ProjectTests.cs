/*
 * Tests connecting the library to the kernel, listing and checking the projects stored in the
 * tests' controller folder, opening a project, and the caption text. Test parallelization is
 * turned off for the whole assembly, because every test uses the same downlink and uplink devices
 * and sets the same environment variable. ConnectTests builds its own Kernel and project so it can
 * drive shutdown itself, while ProjectTests gets both from KernelTest.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using System.Linq;

  public class ConnectTests
  {
    [Fact]
    public void ConnectSendsProjectStateRequestToProcessIdAndShutdownEndsTheLinks()
    {
      // This must run before the kernel and project are created, so the library reads the tests'
      // controller folder.
      Kernel.UseController();
      using (Kernel kernel = new Kernel())
      {
        PmProject project = new PmProject(Kernel.Texts());
        kernel.Receive<PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1>();
        // LastHeader holds the downlink header of the command just received, and its user_def is
        // expected to be 3.
        Assert.Equal(3, kernel.LastHeader.user_def);
        kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED, "");
        // The uplink takes the reply before it is stopped.
        System.Threading.Thread.Sleep(200);

        project.StopUplink();
        project.StopDownlink();
        project.Dispose();
        // After the links are stopped and the project is disposed, a request fails inside the
        // downlink's send and surfaces as a plain Exception.
        Exception error = Assert.Throws<Exception>(() => project.RequestProjectState());
        Assert.Contains("PmDownlink.SendMessage failed", error.Message);
      }
    }
  }

  public class ProjectTests : KernelTest
  {
    [Fact]
    public void RcProjectsListsFoldersWithSetupFile()
    {
      // The list is sorted by name so the asserts do not depend on the order in which folders are
      // listed.
      var projects = Project.AvailableProjects.RcProjects().OrderBy(p => p.Name).ToList();

      // Only folders that hold a setup file are listed, which leaves Demo and Manual.
      Assert.Equal(new[] { "Demo", "Manual" }, projects.Select(p => p.Name));
      Assert.Equal("Boxes onto a pallet", projects[0].Description);
    }

    [Fact]
    public void ProjectFactsAndVersionBound()
    {
      PmInfo info = Project.ProjectInfo("Demo");
      Assert.Equal("Demo", info.ProjectName);
      Assert.Equal("5.0.81", info.Version);
      Assert.Equal("Line1", info.Line);
      Assert.Equal("tester", info.User);

      // Demo passes the version check and Manual fails it. A project with no folder throws instead
      // of returning false.
      Assert.True(Project.CheckVersion("Demo"));
      Assert.Equal("5.0.81", Project.MinVersion);
      Assert.True(Project.CheckDate());
      Assert.False(Project.CheckVersion("Manual"));
      Assert.Equal("5.0.80", Project.CurrentVersion);

      Exception error = Assert.Throws<Exception>(() => Project.CheckVersion("Missing"));
      Assert.Contains("PmProject.CheckVersion failed", error.Message);
    }

    [Fact]
    public void OpenProjectLoadsSetupAndTuneAndStops()
    {
      // Opening a project loads both setup and tune data and leaves the project in Stopped.
      Project.OpenProject("Demo");

      Assert.Equal(StateID.Stopped, Project.CurrentState);
      Assert.Equal("Demo", Project.ProjectName);
      Assert.True(Project.RapidRequired);
      Assert.Equal("Main.mod", Project.RobotCollection.Item("Robot1").RapidProgram);
      Assert.Equal(2, Project.WorkareaCollection.Count);
      Assert.Equal("Pallet", Project.WorkareaCollection.Item(2).Name);
      Assert.Equal("DI", Project.WorkareaCollection.Item("Infeeder").SignalCollection.Item(0).Type);
      Assert.True(Project.ReportMissingWorkAreaSignal);
      Assert.True(Project.ReportMissingEventSignal);
      Assert.Equal(3, Project.ControllerCollection.Item("RC1").SignalCollection.Count);

      PmGripper gripper = Project.GripperCollection.Item(0);
      Assert.Equal("goGripper", gripper.GroupOutput);
      PmToolConfig config = gripper.ToolConfigList[0];
      Assert.Equal(2, config.ZoneList.Count);
      // The two zones hold the same activator object, not equal copies, which is why the gripper
      // counts two activators.
      Assert.Same(config.ZoneList[0].ActivatorCollection.Item(1), config.ZoneList[1].ActivatorCollection.Item(0));
      Assert.Equal(2, gripper.Activators.Count);

      Assert.Equal("Box", Project.ProductCollection.Item((short)1).Name);
      Assert.Equal(2, Project.OperationSetList.Count);
      Assert.True(Project.OperationSetList[0].Pick);
      Assert.Equal(OpSetType.Format, Project.OperationSetList[0].Type);
      Assert.False(Project.RestartOptions.RedoLastPick);
      Assert.True(Project.RestartOptions.NextPallet);

      PmFlow flow = Project.FlowCollection.Item("Flow1");
      Assert.Equal(2, flow.Master);
      Assert.Equal((byte)1, flow.Slaves[0]);
      Assert.Equal("Box", flow.FlowProductCollection.Item(0).Name);
      Assert.Equal("Infeeder", flow.SlaveStatistics.Item(1).Name);
      Assert.Equal("Pallet", flow.MasterStatistics.Name);
      Assert.Single(Project.FlowStopInfo);

      // Limits and tune values are looked up by name, and product tunes are nested under the
      // product name.
      Assert.Equal(10, Project.TuningLimitsCollection.Item("trans").x_max);
      Assert.Equal(20, Project.TuningProdLimitsCollection.Item("Acceleration").Accmax_max);
      Assert.Equal(1.5, Project.TuningCollection.Item("Infeeder").TuningCollection.Item("trans").TransX);
      Assert.Equal(1000, Project.ProductTuningCollection.Item("Box").TuningCollection.Item("Speed").Vtcp);
    }

    [Fact]
    public void OpenProjectThatIsNotStoredFailsAndStaysEmpty()
    {
      // A failed open leaves the state at Empty and the directory as an empty string.
      Exception error = Assert.Throws<Exception>(() => Project.OpenProject("Missing"));

      Assert.Contains("Cannot read file FpSetup.xml", error.Message);
      Assert.Equal(StateID.Empty, Project.CurrentState);
      Assert.Equal("", Project.ProjectDirectory);
    }

    [Fact]
    public void CaptionTextNamesProjectAndState()
    {
      // With no project open, the caption is just the title. After Demo is opened, the argument
      // and then the project name and state are appended.
      Assert.Equal("PickMaster", Project.CaptionText(""));
      Project.OpenProject("Demo");

      Assert.Equal("PickMaster - Flows - Demo: Stopped", Project.CaptionText("Flows"));
    }
  }
}
