// Stand-in for the controller SDK (shared/STANDIN.md): the controller is a local folder, read
// from $PM_CONTROLLER_DIR or ./controller, and its devices are in-process message queues.
namespace DRAVEVIO.Robotics.Controllers
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using DRAVEVIO.Robotics.Controllers.FileSystemDomain;
  using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
  using DRAVEVIO.Robotics.Controllers.RapidDomain;

  public enum ControllerState
  {
    MotorsOff,
    MotorsOn
  }

  /// <summary>
  /// The controller folder: PM_RCMODE/ holds the stored projects, controller.cfg the motors
  /// state, RAPID tasks, RAPID num data and I/O signals.
  /// </summary>
  public class Controller : IDisposable
  {
    private string _directory;
    private Rapid _rapid;
    private FileSystem _fileSystem;
    private IOSystem _iOSystem;

    public Controller()
    {
      _directory = Environment.GetEnvironmentVariable("PM_CONTROLLER_DIR");
      if (string.IsNullOrEmpty(_directory))
      {
        _directory = "controller";
      }
      _directory = Path.GetFullPath(_directory);

      List<string> tasks = new List<string>();
      Dictionary<string, double> nums = new Dictionary<string, double>();
      Dictionary<string, Signal> signals = new Dictionary<string, Signal>();
      foreach (string line in File.ReadAllLines(Path.Combine(_directory, "controller.cfg")))
      {
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2)
        {
          continue;
        }
        switch (words[0])
        {
          case "state":
            State = (ControllerState)Enum.Parse(typeof(ControllerState), words[1]);
            break;
          case "task":
            tasks.Add(words[1]);
            break;
          case "num":
            nums[words[1]] = double.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture);
            break;
          case "signal":
            uint groupMax = words.Length > 3 ? uint.Parse(words[3]) : 1;
            signals[words[1]] = Signal.Create(words[1], words[2], groupMax);
            break;
        }
      }
      _fileSystem = new FileSystem(this);
      _rapid = new Rapid(this, tasks, nums);
      _iOSystem = new IOSystem(signals);
    }

    /// <summary>The motors-on switch of the operator.</summary>
    public ControllerState State { get; set; }

    public Rapid Rapid
    {
      get { return _rapid; }
    }

    public FileSystem FileSystem
    {
      get { return _fileSystem; }
    }

    public IOSystem IOSystem
    {
      get { return _iOSystem; }
    }

    /// <summary>
    /// Maps a controller path such as "(PM_RCMODE$)/Demo/Tune.xml" to the controller folder.
    /// </summary>
    internal string LocalPath(string remotePath)
    {
      string path = remotePath.Replace("(PM_RCMODE$)", "PM_RCMODE").Replace('\\', '/');
      return Path.Combine(_directory, path.Replace('/', Path.DirectorySeparatorChar));
    }

    public void Dispose()
    {
      _rapid.Dispose();
      _fileSystem.Dispose();
      _iOSystem.Dispose();
    }
  }

  public enum DeviceAccess
  {
    Read,
    Write
  }

  /// <summary>
  /// A named in-process device. Every stream opened on one name shares one message queue, which
  /// is dropped when the last stream on that name closes.
  /// </summary>
  public class DeviceDriverStream
  {
    private class Device
    {
      public Queue<byte[]> Messages = new Queue<byte[]>();
      public int Streams;
    }

    private static Dictionary<string, Device> _devices = new Dictionary<string, Device>();

    private string _name;
    private Device _device;
    private bool _closed;

    public DeviceDriverStream(string name, DeviceAccess access)
    {
      _name = name;
      lock (_devices)
      {
        if (!_devices.TryGetValue(name, out _device))
        {
          _device = new Device();
          _devices.Add(name, _device);
        }
        _device.Streams++;
      }
    }

    /// <summary>Queues one message.</summary>
    public void Write(byte[] buffer, int offset, int count)
    {
      byte[] message = new byte[count];
      Array.Copy(buffer, offset, message, 0, count);
      lock (_device)
      {
        if (_closed)
        {
          throw new GeneralException("Device " + _name + " is closed");
        }
        _device.Messages.Enqueue(message);
        System.Threading.Monitor.PulseAll(_device);
      }
    }

    /// <summary>Blocks until a message is queued and returns it whole.</summary>
    public int Read(byte[] buffer, int offset, int count)
    {
      lock (_device)
      {
        while (_device.Messages.Count == 0 && !_closed)
        {
          System.Threading.Monitor.Wait(_device);
        }
        if (_closed)
        {
          throw new GeneralException("Device " + _name + " is closed");
        }
        byte[] message = _device.Messages.Dequeue();
        int length = Math.Min(count, message.Length);
        Array.Copy(message, 0, buffer, offset, length);
        return length;
      }
    }

    public void Close()
    {
      lock (_devices)
      {
        lock (_device)
        {
          if (_closed)
          {
            return;
          }
          _closed = true;
          System.Threading.Monitor.PulseAll(_device);
        }
        if (--_device.Streams == 0)
        {
          _devices.Remove(_name);
        }
      }
    }
  }
}
