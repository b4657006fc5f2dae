/*
 * Holds a controller's name, fixed at construction, and its own signal collection, which starts
 * empty. NumberOfIOSignals reports how many signals that collection holds.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  public class PmController
  {
    
    #region Data Members

    private string _strName;
    private PmSignalCollection _collSignals;

    #endregion

    //------------------------------------------------//
    //----------------- PROPERTIES -------------------//
    //------------------------------------------------//   
    #region Properties
    public string Name
    {
      get
      {
        return _strName;
      }
    }

    public PmSignalCollection SignalCollection
    {
      get
      {
        return _collSignals;
      }
    }

    public int NumberOfIOSignals
    {
      get
      {
        return _collSignals.Count;
      }
    }
    #endregion
    #region Constructors

    public PmController(string Name)
    {
      try
      {
        _strName = Name;
        _collSignals = new PmSignalCollection();
      }
      catch (Exception)
      {
        // Any failure during construction is replaced by a plain Exception with a fixed message,
        // so the original exception and its type are not passed on.
        throw new Exception(String.Format("{0}{1}", "PickMaster\n",
                              "PmController.Constructor failed\n"));
      }
    }
    #endregion
  }
}
