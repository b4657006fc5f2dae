// Stand-in for the controller SDK (shared/STANDIN.md): the I/O signals of the controller folder's
// controller.cfg, one object per name, so every subscriber sees every write.
namespace DRAVEVIO.Robotics.Controllers.IOSystemDomain
{
  using System;
  using System.Collections.Generic;

  public enum SignalType
  {
    DigitalInput,
    DigitalOutput,
    GroupInput,
    GroupOutput
  }

  public class SignalState
  {
    private float _value;

    internal SignalState(float value)
    {
      _value = value;
    }

    public float Value
    {
      get { return _value; }
    }
  }

  public class SignalChangedEventArgs : EventArgs
  {
    private SignalState _newSignalState;

    internal SignalChangedEventArgs(SignalState newSignalState)
    {
      _newSignalState = newSignalState;
    }

    public SignalState NewSignalState
    {
      get { return _newSignalState; }
    }
  }

  public delegate void SignalChangedEventHandler(object sender, SignalChangedEventArgs e);

  public abstract class Signal : IDisposable
  {
    private float _value;

    public SignalType Type { get; private set; }

    public event SignalChangedEventHandler Changed;

    internal static Signal Create(string name, string type, uint groupMax)
    {
      switch (type)
      {
        case "DI":
          return new DigitalSignal(SignalType.DigitalInput);
        case "DO":
          return new DigitalSignal(SignalType.DigitalOutput);
        case "GI":
          return new GroupSignal(SignalType.GroupInput, groupMax);
        case "GO":
          return new GroupSignal(SignalType.GroupOutput, groupMax);
      }
      throw new GeneralException("Signal " + name + " has an unknown type " + type);
    }

    protected Signal(SignalType type)
    {
      Type = type;
    }

    /// <summary>Raises Changed when the value changes.</summary>
    protected void SetValue(float value)
    {
      if (value == _value)
      {
        return;
      }
      _value = value;
      SignalChangedEventHandler handler = Changed;
      if (handler != null)
      {
        handler(this, new SignalChangedEventArgs(new SignalState(value)));
      }
    }

    /// <summary>The signal belongs to the controller, which keeps it for its other users.</summary>
    public void Dispose()
    {
    }
  }

  public class DigitalSignal : Signal
  {
    internal DigitalSignal(SignalType type) : base(type)
    {
    }

    public void Set()
    {
      SetValue(1);
    }

    public void Reset()
    {
      SetValue(0);
    }
  }

  public class GroupSignal : Signal
  {
    private uint _groupMaxValue;

    internal GroupSignal(SignalType type, uint groupMaxValue) : base(type)
    {
      _groupMaxValue = groupMaxValue;
    }

    public uint GroupMaxValue
    {
      get { return _groupMaxValue; }
    }

    public void Write(uint value)
    {
      if (value > _groupMaxValue)
      {
        throw new GeneralException("Value " + value + " is above the group's maximum " + _groupMaxValue);
      }
      SetValue(value);
    }
  }

  public class IOSystem : IDisposable
  {
    private Dictionary<string, Signal> _signals;

    internal IOSystem(Dictionary<string, Signal> signals)
    {
      _signals = signals;
    }

    /// <summary>Null for a signal that the controller lacks.</summary>
    public Signal GetSignal(string name)
    {
      Signal signal;
      return _signals.TryGetValue(name, out signal) ? signal : null;
    }

    public void Dispose()
    {
    }
  }
}
