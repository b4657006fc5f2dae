/*
 * Holds the data for tuning products in a pick-and-place process. PmProductTuneValue stores one
 * named group of tuning numbers and their defaults. The constructor overload and an exact match on
 * the type string decide which fields are filled; every other field stays 0. PmProductTuning ties
 * a collection of such values to one product through a name, tune index, id and product index.
 * PmProductTuningLimits stores min/max ranges, picked by name in the same way. Nothing here
 * compares a value with its limits; the classes only store numbers and hand them back.
 */
using System;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// Individual product tuning value
    /// </summary>
    public class PmProductTuneValue : IDisposable
    {
        #region private members
        /// <summary>
        /// Object's name
        /// </summary>
        private string _name;
        // Size
        private double _sizeX;
        /// <summary>
        /// Current size along Y and Z. These are filled together with _sizeX by the "Size"
        /// constructor, or set one at a time through the setters below.
        /// </summary>
        private double _sizeY;
        private double _sizeZ;
        //speed
        private double _v_tcp;
        /// <summary>
        /// Orientation speed. The two-argument "Speed" constructor fills it from its first
        /// argument, before the TCP speed.
        /// </summary>
        private double _v_ori;
        //Acc
        private double _acc;
        //Accmax
        private double _accmax;
        //picktime and placetime
        private double _picktime;
        /// <summary>
        /// Place dwell time. The "Dwell" constructor fills it from its second argument, after the
        /// pick time.
        /// </summary>
        private double _placetime;
        //Pick and place activation
        private double _pickactivation;
        /// <summary>
        /// Place activation value. It is filled from the second argument of the "Activate"
        /// constructor.
        /// </summary>
        private double _placeactivation;
        // Size default
        private double _sizedefX;
        /// <summary>
        /// Default size along Y and Z. These are written only by the "Size_default" constructor or
        /// by the SizedefY/SizedefZ setters.
        /// </summary>
        private double _sizedefY;
        private double _sizedefZ;

        // Speed default
        private double _v_tcpdef;

        /// <summary>
        /// Default orientation speed. It is filled from the first argument of the "Speed_default"
        /// constructor, matching the order of the live speed values.
        /// </summary>
        private double _v_oridef;
        //Acceleration default
        private double _accdef;
        //Pick time and place time default
        private double _picktimedef;
        /// <summary>
        /// Default place time. It is written by the "Dwell_default" constructor from its second
        /// argument.
        /// </summary>
        private double _placetimedef;
        //Pick activation and place activation default
        private double _pickactivationdef;
        /// <summary>
        /// Default place activation. It is written by the "Activate_default" constructor from its
        /// second argument.
        /// </summary>
        private double _placeactivationdef;
        # endregion

        //TCP speed Increment
        private int _tcpIncr;

        //Ori speed Increment
        private int _oriIncr;

        // Acc Increment
        private int _accIncr;

        // Pick Increment
        private int _pickIncr;

        //Place Increment
        private int _placeIncr;

        // Size Increment
        private int _sizeIncr;

        //Pick activation Increment
        private int _pickActivationIncr;

        //Place activation Increment
        private int _placeActivationIncr;
        #region properties
        /// <summary>
        /// Object's name
        /// </summary>
        public string Name
        {
            get
            {
                // Name is fixed at construction and has no setter, so it always holds the type
                // string that chose which fields were filled.
                return _name;
            }
        }
        //Size
        public double SizeX
        {
            // The size setters let callers change a value after construction, whichever type
            // string was used. A "Speed" instance can therefore still carry sizes if a caller
            // writes them.
            get { return _sizeX; }
            set { _sizeX = value; }
        }
        public double SizeY
        {
            get { return _sizeY; }
            set { _sizeY = value; }
        }
        public double SizeZ
        {
            get { return _sizeZ; }
            set { _sizeZ = value; }
        }
        public double Vtcp
        {
            get
            {
                // Returns the TCP speed as stored. A value that no constructor or setter wrote
                // reads as 0.
                return _v_tcp;
            }
            set
            {
                _v_tcp = value;
            }
        }
        public double Vori
        {
            get
            {
                return _v_ori;
            }
            set
            {
                _v_ori = value;
            }
        }
        public double Acc
        {
            get { return _acc;}
            // No constructor writes _acc except with "Acceleration"; on every other instance it
            // reads 0 until set.
            set { _acc = value; }
        }

        public double Accmax
        {
            get { return _accmax; }
            // No constructor writes Accmax. This setter is the only way to give it a value.
            set { _accmax = value; }
        }
        public double Picktime
        {
            get { return _picktime; }
            set { _picktime = value; }
        }
        public double Placetime
        {
            get { return _placetime; }
            set { _placetime = value; }
        } 
        public double Pickactivation
        {
            get { return _pickactivation; }
            set { _pickactivation = value; }
        }
        public double Placeactivation   
        {
            get { return _placeactivation; }
            set { _placeactivation = value; }
        }
        # region default values
        public double SizedefX
        {
            // Default-value properties mirror the live ones, so a caller can restore a live value
            // by copying its default across.
            get { return _sizedefX; }
            set { _sizedefX = value; }
        }
        public double SizedefY
        {
            get { return _sizedefY; }
            set { _sizedefY = value; }
        }
        public double SizedefZ
        {
            get { return _sizedefZ; }
            set { _sizedefZ = value; }
        }

        public double Vtcpdef
        {
            get { return _v_tcpdef; }
            set { _v_tcpdef = value; }
        }
        public double Voridef
        {
            get { return _v_oridef; }
            set { _v_oridef = value; }
        }

        public double Accdef
        {
            get { return _accdef; }
            set { _accdef = value; }
        } 
        public double Picktimedef
        {
            get { return _picktimedef; }
            set { _picktimedef = value; }
        }
        public double Placetimedef
        {
            get { return _placetimedef; }
            set { _placetimedef = value; }
        } 
        public double Pickactivationdef
        {
            get { return _pickactivationdef; }
            set { _pickactivationdef = value; }
        }
        public double Placeactivationdef
        {
            get { return _placeactivationdef; }
            set { _placeactivationdef = value; }
        } 
        #endregion 
        #endregion

        #region Increment Variables
        // TCP speed Increment
        public int TcpIncr
        {
            // The increment properties are plain storage with no constructor input, so each starts
            // at 0 until a caller sets it.
            get { return _tcpIncr; }
            set { _tcpIncr = value; }
        }
        public int OriIncr
        {
            get { return _oriIncr; }
            set { _oriIncr = value; }
        }
        public int AccIncr
        {
            get { return _accIncr; }
            set { _accIncr = value; }
        }
        public int PickIncr
        {
            get { return _pickIncr; }
            set { _pickIncr = value; }
        }
        public int PlaceIncr
        {
            get { return _placeIncr; }
            set { _placeIncr = value; }
        }
        public int SizeIncr
        {
            get { return _sizeIncr; }
            set { _sizeIncr = value; }
        }
        public int PickActivationIncr
        {
            get { return _pickActivationIncr; }
            set { _pickActivationIncr = value; }
        }
        public int PlaceActivationIncr
        {
            // PlaceActivationIncr is stored as an int, unlike the double values it sits beside.
            get { return _placeActivationIncr; }
            set { _placeActivationIncr = value; }
        } 
        #endregion


        #region constructors
        /// <summary>
        /// Three-value overload for sizes. For example, ("Size", 100, 50, 20) sets SizeX=100,
        /// SizeY=50 and SizeZ=20.
        /// </summary>
        public PmProductTuneValue(string type, double x, double y, double z)
        {

            _name = type;
            // The comparison is exact and case-sensitive. "size" or any other string matches
            // neither branch, so Name is set and all sizes stay 0.
            if (type == "Size")
            {
                _sizeX = x;
                _sizeY = y;
                _sizeZ = z;
            }
            // The branches are separate ifs, but the two literals differ, so at most one of them
            // runs for a given type.
            if (type == "Size_default")
            {
                _sizedefX = x;
                _sizedefY = y;
                _sizedefZ = z;
            }  
        }
        public PmProductTuneValue(string type, double x,double y)
        {
            _name = type;
            // The argument order is orientation first, then TCP. For example, ("Speed", 500, 1000)
            // gives Vori=500 and Vtcp=1000.
            if (type == "Speed")
            {
                _v_ori = x;
                _v_tcp = y;
            }
            if (type == "Speed_default")
            {
                _v_oridef = x;
                _v_tcpdef = y;
            }

            // Dwell maps x to the pick time and y to the place time. For example, ("Dwell", 0.1,
            // 0.2) gives Picktime=0.1 and Placetime=0.2.
            if (type == "Dwell")
            {
                _picktime = x;
                _placetime = y;
            }
            if (type == "Dwell_default")
            {
                _picktimedef = x;
                _placetimedef = y;
            }
            // Activation values follow the same x-pick, y-place order as dwell.
            if (type == "Activate")
             {
              _pickactivation = x;
              _placeactivation = y;
             }

            if (type == "Activate_default")
            {
                _pickactivationdef = x;
                _placeactivationdef = y;
            }
        }
       
        /// <summary>
        /// Single-value overload. It fills only the current or default acceleration and never
        /// Accmax.
        /// </summary>
        public PmProductTuneValue(string type,double x)
        {
            _name = type;
            if (type == "Acceleration")
                _acc = x;
            if (type == "Acceleration_default")
                _accdef = x;

        }
        #region IDisposable Members

        /// <summary>
        /// The body is empty. Disposing releases nothing, and every value stays readable
        /// afterwards.
        /// </summary>
        public void Dispose()
        {           
        }


        #endregion //IDisposable Members 
        #endregion //constructors
    }

    /// <summary>
    /// Each tune index of a product
    /// </summary>
    public class PmProductTuning 
    {
        #region private members
        // Settings id
        private int _id;
        /// <summary>
        /// Tune Index
        /// </summary>
        private int _tune_index;
        /// <summary>
        /// Product Index
        /// </summary>
        private int _index;
        /// <summary>
        /// Product Name
        /// </summary>
        private string _strName;
        /// <summary>
        /// Created once in the constructor and never replaced. Callers add tune values through the
        /// TuningCollection getter, which returns this same instance.
        /// </summary>
        private PmProductTuneValuesCollection _collTunings;
        #endregion

        #region constructors
        /// <summary>
        /// constructor
        /// </summary>
        public PmProductTuning(string Name,int TuneIndex,int Id,int Index)
        {
            // Any exception thrown while assigning fields or creating the collection is caught and
            // replaced below.
            try
            {
                _strName = Name;
                _tune_index = TuneIndex;
                _index = Index;
                _id = Id;
                _collTunings = new PmProductTuneValuesCollection(  );
            }
            catch( Exception )
            {
                // The replacement exception's message is "PickMaster\n" followed by the failed
                // constructor's name. No inner exception is passed, so the original exception's
                // type and message do not reach the caller.
                throw new Exception( string.Format("{0}{1}",
                                                   "PickMaster\n",
                                                   "PmProductTuning.Constructor failed\n") );
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Name of the product
        /// </summary>
        public string Name
        {
            get
            {
                return _strName;
            }
        }
        /// <summary>
        /// Tune Ref index
        /// </summary>
        public int Tune_Index
        {
            get
            {
                // Returns the tune index as given to the constructor; nothing here checks its
                // range.
                return _tune_index;
            }
        }
        /// <summary>
        /// Product index
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
        }
        /// <summary>
        /// Id is read-only and set only from the constructor's Id argument.
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Tuning collection
        /// </summary>
        public PmProductTuneValuesCollection TuningCollection
        {
            get
            {
                // Returns the live collection, not a copy, so changes made through it affect this
                // product's tuning.
                return _collTunings;
            }
        }

        #endregion
    }
    /// <summary>
    /// Individual tuning limit for settings
    /// </summary>
    public class PmProductTuningLimits
    {
        #region private members
        /// <summary>
        /// Object's name
        /// </summary>
        private string _name;
        /// <summary>
        /// All limit fields are read-only from outside. Only the constructors write them, and each
        /// constructor fills one group and leaves the rest at 0.
        /// </summary>
        private double _x_min;
        private double _x_max;
        private double _y_min;
        private double _y_max;
        private double _z_min;
        private double _z_max;
        private double _v_tcp_min;
        private double _v_tcp_max;
        private double _v_ori_min;
        private double _v_ori_max;
        /// <summary>
        /// The acceleration limits are filled only by the three-argument constructor.
        /// </summary>
        private double _accmax_min;
        private double _accmax_max;
        private double _PickTime_min;
        private double _PickTime_max;
        private double _PlaceTime_min;
        private double _PlaceTime_max;
        private double _PickActivation_min;
        private double _PickActivation_max;
        private double _PlaceActivation_min;
        private double _PlaceActivation_max;
        #endregion
        #region points
        #region x
        /// <summary>
        /// Object's name
        /// </summary>
        public string Name
        {
            get
            {
                // Name is the string passed to whichever constructor ran, including names that
                // matched no branch.
                return _name;
            }
        }
        public double x_min
        {
            get
            {
                // Size limits are read as min/max pairs per axis; nothing enforces x_min <= x_max.
                return _x_min;
            }
        }
        public double x_max
        {
            get
            {
                return _x_max;
            }
        }
        #endregion
        #region y
        public double y_min
        {
            get
            {
                return _y_min;
            }
        }
        public double y_max
        {
            get
            {
                return _y_max;
            }
        }
        #endregion
        #region z
        public double z_min
        {
            get
            {
                return _z_min;
            }
        }
        public double z_max
        {
            get
            {
                return _z_max;
            }
        }
        #endregion
        #region V_tcp
        public double V_tcp_min
        {
            get
            {
                // The TCP speed range comes from v1 and v2 of the "Speed" constructor.
                return _v_tcp_min;
            }
        }
        public double V_tcp_max
        {
            get
            {
                return _v_tcp_max;
            }
        }
        #endregion
        #region V_ori
        public double V_ori_min
        {
            get
            {
                return _v_ori_min;
            }
        }
        public double V_ori_max
        {
            get
            {
                // The orientation speed range comes from v3 and v4 of the "Speed" constructor.
                return _v_ori_max;
            }
        }
        #endregion
        #endregion
        #region Acc
        public double Accmax_min
        {
            get
            {
                // Returns the first argument of the three-argument constructor.
                return _accmax_min;
            }
        }
        public double Accmax_max
        {
            get
            {
                return _accmax_max;
            }
        }
        #endregion
        #region PickTime
        public double PickTime_min
        {
            get
            {
                // The pick time limits hold the "Dwell" v1/v2 pair.
                return _PickTime_min;
            }

        }
        public double PickTime_max
        {
            get
            {
                return _PickTime_max;
            }
        }
        #endregion
        #region PlaceTime
        public double PlaceTime_min
        {
            get
            {
                return _PlaceTime_min;
            }

        }
        public double PlaceTime_max
        {
            get
            {
                // The place time maximum comes from v4 of the "Dwell" constructor.
                return _PlaceTime_max;
            }
        }
        #endregion
        #region PickActivation
        public double PickActivation_min
        {
            get
            {
                return _PickActivation_min;
            }

        }
        public double PickActivation_max
        {
            get
            {
                // The pick activation maximum comes from v2 of the "Activate" constructor.
                return _PickActivation_max;
            }
        }
        #endregion
        #region PlaceActivation
        public double PlaceActivation_min
        {
            get
            {
                return _PlaceActivation_min;
            }

        }
        public double PlaceActivation_max
        {
            get
            {
                // The place activation maximum comes from v4 of the "Activate" constructor.
                return _PlaceActivation_max;
            }
        }
        #endregion
        /// <summary>
        /// The name is not checked, so any name stores min and max as acceleration limits. For
        /// example, ("Acceleration", 10, 100) gives Accmax_min=10 and Accmax_max=100.
        /// </summary>
        public PmProductTuningLimits(string name,double min ,double max)
        {
            _name = name;
            _accmax_min = min;
            _accmax_max = max; 
        }
        #region constructors
        /// <summary>
        /// The four values are read as two min/max pairs chosen by name. Any other name leaves them
        /// unused, with only Name set.
        /// </summary>
        public PmProductTuningLimits(string name, double v1, double v2, double v3, double v4)
        {
            try
            {
                _name = name;
                // Here TCP limits come first (v1, v2) and orientation limits second (v3, v4). The
                // PmProductTuneValue speed constructor uses the opposite order, so callers must
                // map arguments accordingly.
                if (name == "Speed")
                {
                    _v_tcp_min = v1;
                    _v_tcp_max = v2;
                    _v_ori_min = v3;
                    _v_ori_max = v4;
                }
                else if (name == "Dwell")
                {
                    // The pick time range comes first, then the place time range.
                    _PickTime_min = v1;
                    _PickTime_max = v2;
                    _PlaceTime_min = v3;
                    _PlaceTime_max = v4;
                }
                else if (name == "Activate")
                {
                    // The pick activation range comes first, then the place activation range.
                    _PickActivation_min = v1;
                    _PickActivation_max = v2;
                    _PlaceActivation_min = v3;
                    _PlaceActivation_max = v4;
                }              
            }
            catch (Exception)
            {

                // The message here also names PmProductTuningLimits and carries no inner
                // exception.
                throw new Exception(string.Format("{0}{1}",
                                                 "PickMaster\n",
                                                 "PmProductTuningLimits.Constructor failed\n"));
            }
        }
        /// <summary>
        /// The parameters share their names with the fields apart from the underscore, so the
        /// assignments below go from parameter to field.
        /// </summary>
        public PmProductTuningLimits(string name,double x_min,double x_max,double y_min,double y_max,double z_min,double z_max)
        {
            try
            {
                _name = name;
                // Only "Size" fills the six axis limits. Any other name keeps them all at 0.
                if (name == "Size")
                {
                    _x_min = x_min;
                    _x_max = x_max;
                    _y_min = y_min;
                    _y_max = y_max;
                    _z_min = z_min;
                    _z_max = z_max;
                }
            }
            catch (Exception)
            {

                // The same replacement message is used as in the four-value constructor, so the
                // message alone does not tell which overload failed.
                throw new Exception(string.Format("{0}{1}",
                                                 "PickMaster\n",
                                                 "PmProductTuningLimits.Constructor failed\n"));
            }
        } 
        #endregion

    } 
}
