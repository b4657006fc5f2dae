namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using System.IO;
  using System.Threading;
  using DRAVEVIO.Robotics.Controllers;
  using DRAVEVIO.Robotics.Tps.Resources;
  using Xunit;

  /// <summary>
  /// Plays the controller's project kernel on the pipes: reads what the library sends on the
  /// downlink and writes replies on the uplink.
  /// </summary>
  public sealed class Kernel : IDisposable
  {
    private DeviceDriverStream _downlink = new DeviceDriverStream(PmOpDef.DownlinkDevice, DeviceAccess.Read);
    private DeviceDriverStream _uplink = new DeviceDriverStream(PmOpDef.UplinkDevice, DeviceAccess.Write);

    private System.Collections.Concurrent.BlockingCollection<byte[]> _commands = new System.Collections.Concurrent.BlockingCollection<byte[]>();

    public DOWNLINK_HEADER LastHeader;

    public Kernel()
    {
      Thread reader = new Thread(() =>
      {
        byte[] buffer = new byte[20000];
        try
        {
          while (true)
          {
            int count = _downlink.Read(buffer, 0, buffer.Length);
            byte[] message = new byte[count];
            Array.Copy(buffer, message, count);
            _commands.Add(message);
          }
        }
        catch (Exception) { }
      });
      reader.IsBackground = true;
      reader.Start();
    }

    /// <summary>The next command on the downlink, or null when none comes in time.</summary>
    public PMStructBase TryReceive(int timeout)
    {
      byte[] message;
      if (!_commands.TryTake(out message, timeout))
      {
        return null;
      }
      byte[] head = new byte[16];
      Array.Copy(message, head, 16);
      LastHeader = new DOWNLINK_HEADER(head);
      return CommObject.GetUplinkMessages(message)[0];
    }

    public T Receive<T>() where T : PMStructBase
    {
      PMStructBase command = TryReceive(5000);
      Assert.IsType<T>(command);
      return (T)command;
    }

    public void Reply(params PMStructBase[] events)
    {
      WriteRaw(Frame(CommObject.CreateMessages(events)));
    }

    public static byte[] Frame(byte[] body)
    {
      UPLINK_HEADER header = new UPLINK_HEADER();
      header.data_size = body.Length;
      byte[] message = new byte[16 + body.Length];
      header.Pack().CopyTo(message, 0);
      body.CopyTo(message, 16);
      return message;
    }

    public void WriteRaw(byte[] message)
    {
      _uplink.Write(message, 0, message.Length);
    }

    public void ReplyProjectState(PMRC_PROJECT_STATE state, string name)
    {
      PMRC_EVENT_PROJECT_STATE_PARAM_1 reply = new PMRC_EVENT_PROJECT_STATE_PARAM_1();
      reply.proj_state = state;
      reply.project_name.@string = name;
      Reply(reply);
    }

    public void ReplyContextState(short index, PMRC_CONTEXT_STATE state, PMRC_JOB_STATE jobState, int batchId)
    {
      PMRC_EVENT_CONTEXT_STATE_PARAM_1 reply = new PMRC_EVENT_CONTEXT_STATE_PARAM_1();
      reply.context_index = index;
      reply.context_state = state;
      reply.job_state = jobState;
      reply.master_batch_id = batchId;
      Reply(reply);
    }

    public void Dispose()
    {
      _downlink.Close();
      _uplink.Close();
    }

    public static TpsResourceManager Texts()
    {
      return new TpsResourceManager("Pm.Texts", typeof(PmProject).Assembly);
    }

    /// <summary>Points the stand-in at the tests' controller folder.</summary>
    public static void UseController()
    {
      Environment.SetEnvironmentVariable("PM_CONTROLLER_DIR",
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controller"));
    }

    /// <summary>Waits until the condition holds, up to the timeout.</summary>
    public static bool WaitFor(Func<bool> condition, int timeout = 5000)
    {
      DateTime end = DateTime.Now.AddMilliseconds(timeout);
      while (!condition())
      {
        if (DateTime.Now > end)
        {
          return false;
        }
        Thread.Sleep(20);
      }
      return true;
    }
  }
}

namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using System.Collections.Generic;
  using Xunit;

  /// <summary>
  /// Each test gets a kernel on the pipes and a library connected to it; the library is shut
  /// down after the test, as the caller does.
  /// </summary>
  public abstract class KernelTest : IDisposable
  {
    protected Kernel Kernel;
    protected PmProject Project;
    protected List<StateID> States = new List<StateID>();
    protected List<StateErrorArgs> Errors = new List<StateErrorArgs>();

    protected KernelTest()
    {
      Kernel.UseController();
      Kernel = new Kernel();
      Project = new PmProject(Kernel.Texts());
      Project.StateChanged += e => { lock (States) States.Add(e.State); };
      Project.StateError += (sender, e) => { lock (Errors) Errors.Add(e); };
      Kernel.Receive<PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1>();
    }

    /// <summary>Waits until the last state that StateChanged told of is the given one.</summary>
    protected bool Reaches(StateID state)
    {
      return Kernel.WaitFor(() => { lock (States) return States.Count > 0 && States[States.Count - 1] == state; });
    }

    protected StateErrorArgs FirstError()
    {
      Assert.True(Kernel.WaitFor(() => { lock (Errors) return Errors.Count > 0; }));
      lock (Errors) return Errors[0];
    }

    public virtual void Dispose()
    {
      try
      {
        Project.StopUplink();
        Project.StopDownlink();
        Project.Dispose();
      }
      finally
      {
        Kernel.Dispose();
      }
      // The uplink's worker closes its streams on its own thread, after Stop.
      System.Threading.Thread.Sleep(100);
    }
  }
}
