/*
 * Runs a project session against a player of the controller's kernel. The session lists the stored
 * projects, opens the first one, switches the motors on, starts the project, starts and stops its
 * first flow, and then stops the project. KernelPlayer reads each command the project writes to
 * the downlink on a background thread and writes a state reply to the uplink. After each request,
 * Main polls with Await until the project or flow reports the expected state. Any exception,
 * including a timeout, is printed and returns 1. Either way the links are stopped and the project
 * is disposed before the using block closes the player's streams.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Example
{
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using DRAVEVIO.Robotics.Controllers;
  using DRAVEVIO.Robotics.Tps.Resources;

  /// <summary>
  /// Runs the stored project of ./controller as a teach-pendant app does: list, open, start, run
  /// one flow, stop, shut down.
  /// </summary>
  public static class Program
  {
    public static int Main()
    {
      // The controller's project kernel is not here: this program plays it on the pipes.
      using (KernelPlayer kernel = new KernelPlayer())
      {
        TpsResourceManager texts = new TpsResourceManager("Pm.Texts", typeof(PmProject).Assembly);
        PmProject project = new PmProject(texts);
        // The handlers are attached before any request, so the state changes that OpenProject
        // causes are printed as well.
        project.StateChanged += e => Console.WriteLine("StateChanged: " + e.State);
        project.StateError += (sender, e) => Console.WriteLine("StateError: " + e.Error + ": " + e.Message);
        project.FlowStateChanged += (sender, e) => Console.WriteLine("FlowStateChanged: " + e.Name + " " + e.State);
        try
        {
          Console.WriteLine("Stored projects:");
          List<ProjectInfo> projects = project.AvailableProjects.RcProjects();
          foreach (ProjectInfo info in projects)
          {
            Console.WriteLine("  " + info.Name + " - " + info.Description);
          }

          // With no stored project this indexing throws, and the catch below turns that into exit
          // code 1.
          string name = projects[0].Name;
          // The result of CheckVersion is only printed: the project is opened whether or not the
          // version is accepted.
          Console.WriteLine("Version of " + name + " accepted: " + project.CheckVersion(name) + " (" + project.CurrentVersion + ")");
          project.OpenProject(name);

          Console.WriteLine("Motors on");
          // This must come before StartProject, because the Stopped state refuses to start a
          // RAPID-dependent project unless the controller is in MotorsOn.
          project.Controller.State = ControllerState.MotorsOn;

          Console.WriteLine("Starting the project");
          // StartProject only moves the machine to Startup, so Running has to be awaited.
          project.StartProject();
          Await(() => project.CurrentState == StateID.Running);

          PmFlow flow = project.FlowCollection.Item(0);
          Console.WriteLine("Starting flow " + flow.Name);
          project.RequestFlowStart(flow.Name);
          Await(() => flow.State == PmFlow.FlowStates.RUNNING);
          Console.WriteLine("Stopping flow " + flow.Name);
          flow.StopOption = PmFlow.StopOptions.STOP_END_OF_CYCLE;
          project.RequestFlowStop(flow.Name);
          Await(() => flow.State == PmFlow.FlowStates.STOPPED);

          Console.WriteLine("Stopping the project");
          project.StopProject();
          Await(() => project.CurrentState == StateID.Stopped);
          return 0;
        }
        catch (Exception e)
        {
          Console.WriteLine("Failed: " + e.Message);
          return 1;
        }
        finally
        {
          Console.WriteLine("Shutting down");
          // The finally block runs after success, a failure or a timeout, and it runs before the
          // using block disposes the player.
          project.StopUplink();
          project.StopDownlink();
          project.Dispose();
        }
      }
    }

    /// <summary>
    /// Checks the condition before each 100 ms sleep, so a condition that is already true returns
    /// at once. The check with i == 100 comes after 100 sleeps (about 10 s), and if it is still
    /// false it throws.
    /// </summary>
    private static void Await(Func<bool> condition)
    {
      for (int i = 0; !condition(); i++)
      {
        if (i == 100)
        {
          throw new Exception("No answer in 10 s");
        }
        Thread.Sleep(100);
      }
    }
  }

  /// <summary>
  /// Plays the controller's project kernel: answers each command read from the downlink with the
  /// state reply that the kernel would write to the uplink.
  /// </summary>
  internal sealed class KernelPlayer : IDisposable
  {
    /// <summary>
    /// The player reads the downlink that the project writes and writes the uplink that the project
    /// reads, sharing each device's queue by its name.
    /// </summary>
    private DeviceDriverStream _downlink = new DeviceDriverStream(PmOpDef.DownlinkDevice, DeviceAccess.Read);
    private DeviceDriverStream _uplink = new DeviceDriverStream(PmOpDef.UplinkDevice, DeviceAccess.Write);
    /// <summary>
    /// Holds the name from the last start command, which every project-state reply echoes.
    /// </summary>
    private string _projectName = "";

    public KernelPlayer()
    {
      Thread thread = new Thread(Run);
      // As a background thread it does not keep the process alive while it is blocked in Read.
      thread.IsBackground = true;
      thread.Start();
    }

    private void Run()
    {
      byte[] buffer = new byte[Constants_downlink_d.downlink_max_data_size];
      try
      {
        while (true)
        {
          int count = _downlink.Read(buffer, 0, buffer.Length);
          // The read bytes are copied to an array of exactly the read length, so parsing never
          // sees leftover bytes from an earlier, longer read.
          byte[] message = new byte[count];
          Array.Copy(buffer, message, count);
          // One read may carry several commands, and each is answered in order.
          foreach (PMStructBase command in CommObject.GetUplinkMessages(message))
          {
            Answer(command);
          }
        }
      }
      catch (Exception)
      {
        // The downlink was closed.
      }
    }

    /// <summary>
    /// Any other command gets no reply. A state query always reports Stopped, even after a start.
    /// </summary>
    private void Answer(PMStructBase command)
    {
      if (command is PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1)
      {
        ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED);
      }
      else if (command is PMRC_COMMAND_START_PROJECT_PARAM_1)
      {
        _projectName = ((PMRC_COMMAND_START_PROJECT_PARAM_1)command).project_name.@string;
        ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING);
      }
      else if (command is PMRC_COMMAND_STOP_PROJECT_PARAM_1)
      {
        ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED);
      }
      else if (command is PMRC_COMMAND_START_CONTEXT_PARAM_1)
      {
        // The context index is echoed, so the reply names the same context the command did.
        ReplyContextState(((PMRC_COMMAND_START_CONTEXT_PARAM_1)command).context_index, PMRC_CONTEXT_STATE.PMRC_CONTEXT_RUNNING);
      }
      else if (command is PMRC_COMMAND_STOP_CONTEXT_PARAM_1)
      {
        ReplyContextState(((PMRC_COMMAND_STOP_CONTEXT_PARAM_1)command).context_index, PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPED);
      }
    }

    private void ReplyProjectState(PMRC_PROJECT_STATE state)
    {
      PMRC_EVENT_PROJECT_STATE_PARAM_1 reply = new PMRC_EVENT_PROJECT_STATE_PARAM_1();
      reply.proj_state = state;
      reply.project_name.@string = _projectName;
      Write(reply);
    }

    private void ReplyContextState(short index, PMRC_CONTEXT_STATE state)
    {
      PMRC_EVENT_CONTEXT_STATE_PARAM_1 reply = new PMRC_EVENT_CONTEXT_STATE_PARAM_1();
      reply.context_index = index;
      reply.context_state = state;
      Write(reply);
    }

    /// <summary>
    /// Frames the packed reply as an UPLINK_HEADER whose data_size is the body length, followed by
    /// the body. For example, a 40-byte body gives a message of header ObjectSize + 40 bytes.
    /// </summary>
    private void Write(PMStructBase reply)
    {
      byte[] body = CommObject.CreateMessages(reply);
      UPLINK_HEADER header = new UPLINK_HEADER();
      header.data_size = body.Length;
      byte[] message = new byte[header.ObjectSize + body.Length];
      header.Pack().CopyTo(message, 0);
      body.CopyTo(message, header.ObjectSize);
      _uplink.Write(message, 0, message.Length);
    }

    public void Dispose()
    {
      // Closing the downlink ends the blocked Read with an exception, which Run's catch takes as
      // the end of its loop.
      _downlink.Close();
      _uplink.Close();
    }
  }
}
