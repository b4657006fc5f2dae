using System;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// This holds tuning values of one kind, chosen by name: translation, Euler-style angles, or a
  /// four-part rotation. Fields of the other kinds stay 0.
  /// </summary>
  public class PmTuneValue : IDisposable
  {
    /// <summary>
    /// Constructor for the translation or angle properties.
    /// </summary>
    /// <param name="Name">Tune value name</param>
    /// <param name="x">x translation or angle</param>
    /// <param name="y">y translation or angle</param>
    /// <param name="z">z translation or angle</param>
    public PmTuneValue( string Name, double x, double y, double z)
    {
      _name   = Name;
      // Only the exact, case-sensitive names "trans" and "trans_default" fill the translation
      // fields. Every other name stores the three values as angles.
      if (Name == "trans" || Name == "trans_default" )
      {
      _transX = x;
      _transY = y;
      _transZ = z;
      }
      else
      {
      _x_angle = x;
      _y_angle = y;
      _z_angle = z;
      }
    }

    /// <summary>
    /// Constructor for the rotation properties.
    /// </summary>
    public PmTuneValue(string Name, double q1, double q2, double q3, double q4)
    {
      _name   = Name;
      // The four components are stored as given. Nothing normalizes them.
      _rotq1   = q1;
      _rotq2   = q2;
      _rotq3   = q3;
      _rotq4   = q4;
    }

    #region Member Declaration
    
    /// <summary>
    ///  Tune value name
    /// </summary>
    private string _name;

    /// <summary>
    ///  x translation value
    /// </summary>
    private double _transX;

    /// <summary>
    ///  y translation value
    /// </summary>
    private double _transY;

    /// <summary>
    ///  z translation value
    /// </summary>
    private double _transZ;

    /// <summary>
    ///  q1 value
    /// </summary>
    private double _rotq1;

    /// <summary>
    ///  q2 value
    /// </summary>
    private double _rotq2;

    /// <summary>
    ///  q3 value
    /// </summary>
    private double _rotq3;
    
    /// <summary>
    ///  q4
    /// </summary>
    private double _rotq4;

    /// <summary>
    /// x angle
    /// </summary>
    private double _x_angle;

    /// <summary>
    /// y angle
    /// </summary>
    private double _y_angle;

    /// <summary>
    /// z angle
    /// </summary>
    private double _z_angle;
  
    /// <summary>
    /// x translation increment
    /// </summary>
    private int _transXIncr;

    // Increment

    /// <summary>
    /// y translation increment
    /// </summary>
    private int _transYIncr;

    /// <summary>
    /// z translation increment
    /// </summary>
    private int _transZIncr;

    /// <summary>
    /// z angle increment
    /// </summary>
    private int _transZAngleIncr;
   
    #endregion

    #region Public Attributes
    
    /// <summary>
    /// Returns the TuneValue's name
    /// </summary>
    public string Name
    {
      get { return _name; }
    }
    
    /// <summary>
    /// Returns the x translation value
    /// </summary>
    public double TransX
    {
      get { return _transX; }
      set { _transX = value; }
    }

    /// <summary>
    /// Returns the y translation value
    /// </summary>
    public double TransY
    {
      get { return _transY; }
      set { _transY = value; }
    }
    
    /// <summary>
    /// Returns the z translation value
    /// </summary>
    public double TransZ
    {
      get { return _transZ; }
      set { _transZ = value; }
    }

    
    /// <summary>
    /// Returns the q1 value
    /// </summary>
    public double Rotq1
    {
      get { return _rotq1; }
      set { _rotq1 = value; }
    }

    /// <summary>
    /// Returns the q2 value
    /// </summary>
    public double Rotq2
    {
      get { return _rotq2; }
      set { _rotq2 = value; }
    }

    /// <summary>
    /// Returns the q3 value
    /// </summary>
    public double Rotq3
    {
      get { return _rotq3; }
      set { _rotq3 = value; }
    }

    /// <summary>
    /// Returns the q4 value
    /// </summary>
    public double Rotq4
    {
      get { return _rotq4; }
      set { _rotq4 = value; }
    }

    /// <summary>
    /// Returns x angle
    /// </summary>
    public double x_angle
    {
      get { return _x_angle; }
      set { _x_angle = value; }
    }
    
    /// <summary>
    /// Returns y angle
    /// </summary>
    public double y_angle
    {
      get { return _y_angle; }
      set { _y_angle = value; }
    }
    
    /// <summary>
    /// Returns z angle
    /// </summary>
    public double z_angle
    {
      get { return _z_angle; }
      set { _z_angle = value; }
    }

    // Increment ///

    /// <summary>
    /// Returns the x translation increment value
    /// </summary>
    public int TransXIncr
    {
      get { return _transXIncr; }
      set { _transXIncr = value; }
    }
    
    /// <summary>
    /// Returns the y translation increment value
    /// </summary>
    public int TransYIncr
    {
      get { return _transYIncr; }
      set { _transYIncr = value; }
    }
  
    /// <summary>
    /// Returns the z translation increment value
    /// </summary>
    public int TransZIncr
    {
      get { return _transZIncr; }
      set { _transZIncr = value; }
    }

    /// <summary>
    /// Returns the z angle increment value
    /// </summary>
    public int TransZAngleIncr
    {
      // Despite the "Trans" prefix, this is the increment for the z angle.
      get { return _transZAngleIncr; }
      set { _transZAngleIncr = value; }
    }
  
   #endregion

    #region IDisposable Members
    
    /// <summary>
    /// Nothing is held that needs releasing, so Dispose does nothing.
    /// </summary>
    public void Dispose()
    {
    }
    
    #endregion
  
 }
}
