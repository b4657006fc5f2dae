// Stand-in for the controller SDK (shared/STANDIN.md): RAPID execution, tasks and num data of the
// controller folder's controller.cfg.
namespace DRAVEVIO.Robotics.Controllers.RapidDomain
{
  using System;
  using System.Collections.Generic;
  using System.IO;

  public enum ExecutionStatus
  {
    Stopped,
    Running
  }

  public enum StartResult
  {
    Ok,
    Error
  }

  public enum StopMode
  {
    Immediate
  }

  public enum RapidLoadMode
  {
    Replace
  }

  public class ExecutionStatusChangedEventArgs : EventArgs
  {
    private ExecutionStatus _newStatus;

    public ExecutionStatusChangedEventArgs(ExecutionStatus newStatus)
    {
      _newStatus = newStatus;
    }

    public ExecutionStatus NewStatus
    {
      get { return _newStatus; }
    }
  }

  public delegate void ExecutionStatusChangedEventHandler(object sender, ExecutionStatusChangedEventArgs e);

  public class Rapid : IDisposable
  {
    private Controller _controller;
    private List<string> _tasks;
    private Dictionary<string, double> _nums;

    internal Rapid(Controller controller, List<string> tasks, Dictionary<string, double> nums)
    {
      _controller = controller;
      _tasks = tasks;
      _nums = nums;
      ExecutionStatus = ExecutionStatus.Stopped;
    }

    public event ExecutionStatusChangedEventHandler ExecutionStatusChanged;

    public ExecutionStatus ExecutionStatus { get; private set; }

    /// <summary>RAPID starts only with the motors on.</summary>
    public StartResult Start()
    {
      if (_controller.State != ControllerState.MotorsOn)
      {
        return StartResult.Error;
      }
      ChangeStatus(ExecutionStatus.Running);
      return StartResult.Ok;
    }

    public void Stop(StopMode mode)
    {
      ChangeStatus(ExecutionStatus.Stopped);
    }

    public Task GetTask(string name)
    {
      return _tasks.Contains(name) ? new Task(_controller) : null;
    }

    public RapidData GetRapidData(string name)
    {
      double value;
      if (!_nums.TryGetValue(name, out value))
      {
        throw new GeneralException("RAPID data " + name + " not found");
      }
      return new RapidData(new Num(value));
    }

    /// <summary>Raises ExecutionStatusChanged when the status changes.</summary>
    private void ChangeStatus(ExecutionStatus status)
    {
      if (status == ExecutionStatus)
      {
        return;
      }
      ExecutionStatus = status;
      ExecutionStatusChangedEventHandler handler = ExecutionStatusChanged;
      if (handler != null)
      {
        handler(this, new ExecutionStatusChangedEventArgs(status));
      }
    }

    public void Dispose()
    {
      ExecutionStatusChanged = null;
    }
  }

  public class Task : IDisposable
  {
    private Controller _controller;

    internal Task(Controller controller)
    {
      _controller = controller;
    }

    public void LoadProgramFromFile(string path, RapidLoadMode mode)
    {
      if (!File.Exists(_controller.LocalPath(path)))
      {
        throw new GeneralException("Module " + path + " not found");
      }
    }

    public void Dispose()
    {
    }
  }

  public class RapidData : IDisposable
  {
    private object _value;

    internal RapidData(object value)
    {
      _value = value;
    }

    public object Value
    {
      get { return _value; }
    }

    public void Dispose()
    {
    }
  }

  public struct Num
  {
    private double _value;

    public Num(double value)
    {
      _value = value;
    }

    public static explicit operator double(Num num)
    {
      return num._value;
    }
  }

  /// <summary>A RAPID orientation: the unit quaternion Q1 (scalar), Q2, Q3, Q4.</summary>
  public class Orient
  {
    public double Q1 { get; set; }
    public double Q2 { get; set; }
    public double Q3 { get; set; }
    public double Q4 { get; set; }

    /// <summary>The Z-Y-X Euler angles in degrees.</summary>
    public void ToEulerAngles(out double x, out double y, out double z)
    {
      double sinY = Math.Max(-1.0, Math.Min(1.0, 2 * (Q1 * Q3 - Q4 * Q2)));
      x = Math.Atan2(2 * (Q1 * Q2 + Q3 * Q4), 1 - 2 * (Q2 * Q2 + Q3 * Q3)) * 180 / Math.PI;
      y = Math.Asin(sinY) * 180 / Math.PI;
      z = Math.Atan2(2 * (Q1 * Q4 + Q2 * Q3), 1 - 2 * (Q3 * Q3 + Q4 * Q4)) * 180 / Math.PI;
    }
  }
}
