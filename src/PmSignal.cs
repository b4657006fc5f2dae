using System;
using System.Runtime.CompilerServices;

using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// This wraps one controller I/O signal, found by name. _strType decides which of _digital or
  /// _groupDigital is set: "DI"/"DO" use _digital, and "GI"/"GO" use _groupDigital.
  /// </summary>
  public class PmSignal: IDisposable
  {
    #region Private Member Variables

    private  DigitalSignal _digital;
    private  GroupSignal   _groupDigital;
    private  IOSystem      _iOSystem;
    private  string        _strName;
    private  string        _strType;
    private  float         _fValue;
    /// <summary>
    /// This is set only for group outputs and stays 0 for every other type.
    /// </summary>
    private  int           _iMaxValue;
  
    #endregion

    #region Public Attributes
    
    /// <summary>
    /// IO Signal's name.
    /// </summary>
    public string Name
    {
      get { return _strName; }
    }
    
    /// <summary>
    /// IO Signal's type.
    /// </summary>
    public  string Type
    {
      get { return _strType; }
    }

    /// <summary>
    /// IO Signal's PC interface value. Will reflect both DI, DO, GI, GO
    /// but not the RA IO signalvalues. E.g. If a currently connected DI has value 1
    /// 0 will be returned
    /// </summary>
    public  float CurrentValue
    {
      get { return _fValue; }
    }

    /// <summary>
    /// IO Signal's maximum value. Will reflect both DI, DO, GI, GO
    /// but not the RA IO signalvalues. E.g. If a currently connected DI has value 1
    /// 0 will be returned
    /// </summary>
    public  int MaxValue
    {
      get { return _iMaxValue; }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor. Name must be unique within the Rapid Domain.
    /// </summary>
    /// <param name="io">Handle to the IO System Class</param>
    /// <param name="Name">Alias name to use for this signal</param>
    public PmSignal(IOSystem io, string Name)
    {
      try
      {
       _iOSystem     = io;
       _strName      = Name;
     
       // A signal not found by name leaves the type as "N/A". Later writes and subscriptions then
       // do nothing for it.
       Signal signal = _iOSystem.GetSignal(_strName);

       if (signal != null)
        {
           // Signal types outside these four leave _strType null. Write and subscribe then match
           // no case and do nothing.
           switch (signal.Type)
           {
            case SignalType.DigitalInput:
               _strType    = "DI";
               _digital    = (DigitalSignal) signal; 
               break;

            case SignalType.DigitalOutput:
               _strType    = "DO";
               _digital    = (DigitalSignal) signal; 
               break;

            case SignalType.GroupInput:
               _strType    = "GI";
               _groupDigital = (GroupSignal) signal; 
               break;

            case SignalType.GroupOutput:
               _strType    = "GO";
               _groupDigital   = (GroupSignal) signal; 
               // This rounds GroupMaxValue up to a full bit mask. Example: GroupMaxValue 100 gives
               // log2 ≈ 6.64, truncated to 6, so 2^7 − 1 = 127; 255 gives 255. An exact power such
               // as 64 gives 2^7 − 1 = 127.
               _iMaxValue  = (int) Math.Pow(2,Math.Floor(Math.Log10(_groupDigital.GroupMaxValue)/Math.Log10(2))+1)-1;
               break;
           }
        }
        else
        {
          _fValue    = 0;
          _iMaxValue = 0;
          _strType   = "N/A";
        }       
      }
      catch (Exception e)
      {
        // Exceptions already marked with "PickMaster" pass through unchanged. Any other failure is
        // replaced by a generic PickMaster message, and the inner exception is lost.
        if (e.Message != null && e.Message.StartsWith("PickMaster", StringComparison.Ordinal))
          throw e;
        else
          throw new Exception("PickMaster\n" + "PmSignal.Constructor failed\n"); 
      } 
    }
      #endregion

    #region Public Methods
    /// <summary>
    /// Writes to IO Signal. No warning is given if the signal is of DI, GI or RA type
    /// and no implicit deconding is done from the virtual RA signal
    /// </summary>
    /// <param name="newValue">New IO Signal value</param>
    public void WriteToController(uint newValue)
    {
      try
      {       
      // Only "DO" and "GO" are written. Inputs and unknown signals are ignored silently.
      switch (_strType)
      {
       case "DO":
          // Any nonzero value sets the digital output. Only 0 resets it.
          if (newValue != 0)
             _digital.Set();
          else
             _digital.Reset();
          break;

        case "GO":
          _groupDigital.Write(newValue);
          break;
      }
      }
      catch ( GeneralException ex )
      {
        // Controller exceptions go to the shared handler. All others become a generic PickMaster
        // exception.
        ExceptionHandler.ReThrowException( this, "", ex );
      }
      catch (Exception)
      {
        throw new Exception("PickMaster\n" + "PmSignal.WriteToController failed\n");
      }
       
    }
    
    /// <summary>
    /// Subscribes and acts on value change notifications from an IO signal
    /// </summary>
    public void Subscribe()
    {
      try
      {
      switch (_strType)
      {
       case "N/A":
          break;

       case "DO":
          // Calling Subscribe twice attaches the handler twice, so listeners are raised once per
          // subscription.
          _digital.Changed += new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "DI":
          _digital.Changed += new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "GO":
          _groupDigital.Changed += new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "GI":
          _groupDigital.Changed += new SignalChangedEventHandler(SignalChangedEventHandler);
          break;
      }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster\n" + "PmSignal.Subscribe failed\n");
      }
    
    }
    
    
    /// <summary>
    /// Removal works with a new delegate because delegates to the same method on the same instance
    /// compare equal.
    /// </summary>
    public void UnSubscribe()
    {
      try
      {
      switch (_strType)
      {
       case "N/A":
          break;

       case "DO":
          _digital.Changed -= new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "DI":
          _digital.Changed -= new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "GO":
          _groupDigital.Changed -= new SignalChangedEventHandler(SignalChangedEventHandler);
          break;

       case "GI":
          _groupDigital.Changed -= new SignalChangedEventHandler(SignalChangedEventHandler);
          break;
      }
      }
      catch (Exception)
      {
        // The message names Subscribe even though this is UnSubscribe.
        throw new Exception("PickMaster\n" + "PmSignal.Subscribe failed\n");
      }
    
    }
    
    #endregion

    #region Public EventHandler

    private EventHandler m_EventHandler;

    /// <summary>
    /// Subscribes and acts on value change notifications from rapid data.
    /// </summary>
    public event EventHandler SignalChanged
    {
      // Synchronized accessors lock on this instance, so adding and removing listeners is
      // serialized against each other.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { m_EventHandler += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{ m_EventHandler -= value; }
    }

    #endregion

    #region Private Methods
   
    /// <summary>
    /// Change notification method for the IO signal(s)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SignalChangedEventHandler(object sender, SignalChangedEventArgs e)
    {
      // The value is cached before listeners are raised, so CurrentValue already holds the new
      // state inside their handlers.
      _fValue = e.NewSignalState.Value;

      // Call the Listeners
      if ( m_EventHandler != null )
         m_EventHandler(this, EventArgs.Empty);
      
        
    }

    #endregion

    #region Destructor

    /// <summary>
    /// Dispose does not unsubscribe. Call UnSubscribe first so no handler stays attached to a
    /// disposed signal.
    /// </summary>
    public void Dispose()
    {
      if (_digital != null)
      {
        _digital.Dispose();
        _digital = null;
      }

      if (_groupDigital != null)
      {
        _groupDigital.Dispose();
        _groupDigital = null;
      }

    }

    #endregion
  }
}
