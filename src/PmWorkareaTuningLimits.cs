using System;
using DRAVEVIO.Robotics.Controllers;
namespace DRAVEVIO.Robotics.Processes.PickMaster 
{
    /// <summary>
    /// A class representing a tuning limit in a Pickmaster workarea
    /// </summary>
    public class PmWorkareaTuningLimits 
    {
        /// <summary> Accessor method returning the name of the tuning limit </summary>
        public string Name 
        {
            get {
                return _name;
            }
        }

        /// <summary> Accessor method returning the x_min value of the tuning </summary>
        public double x_min 
        {
            get {
                return _x_min;
            }
        }
        /// <summary> Accessor method returning the x_max value of the tuning </summary>
        public double x_max 
        {
            get {
                return _x_max;
            }
        }
        /// <summary> Accessor method returning the y_min value of the tuning </summary>
        public double y_min 
        {
            get {
                return _y_min;
            }
        }
        /// <summary> Accessor method returning the y_max value of the tuning </summary>
        public double y_max 
        {
            get {
                return _y_max;
            }
        }
        /// <summary> Accessor method returning the z_min value of the tuning </summary>
        public double z_min 
        {
            get {
                return _z_min;
            }
        }
        /// <summary> Accessor method returning the z_max value of the tuning </summary>
        public double z_max 
        {
            get {
                return _z_max;
            }
        }
        
        /// <summary> Accessor method returning the angle_x_min value of the tuning </summary>
        public double angle_x_min 
        {
            get {
                return _angle_x_min;
            }
        }
        /// <summary> Accessor method returning the angle_x_max value of the tuning </summary>
        public double angle_x_max 
        {
            get {
                return _angle_x_max;
            }
        }
        /// <summary> Accessor method returning the angle_y_min value of the tuning </summary>
        public double angle_y_min 
        {
            get {
                return _angle_y_min;
            }
        }
        /// <summary> Accessor method returning the angle_y_max value of the tuning </summary>
        public double angle_y_max 
        {
            get {
                return _angle_y_max;
            }
        }
        /// <summary> Accessor method returning the angle_z_min value of the tuning </summary>
        public double angle_z_min 
        {
            get {
                return _angle_z_min;
            }
        }
        /// <summary> Accessor method returning the angle_z_max value of the tuning </summary>
        public double angle_z_max 
        {
            get {
                return _angle_z_max;
            }
        }
        
        #region constructor
        /// <summary>
        /// One object holds either translation limits or angle limits, never both. The name "trans"
        /// selects the x/y/z fields. Any other name, including null, stores the same six arguments
        /// as angle limits, and the unused group stays at 0.0.
        /// </summary>
        public PmWorkareaTuningLimits(string name, double x_min, double x_max, double y_min, double y_max, double z_min, double z_max) 
        {
            try 
            {
                _name=name;
                if(name == "trans")
                {
                    _x_min = x_min;
                    _x_max = x_max;
                    _y_min = y_min;
                    _y_max = y_max;
                    _z_min = z_min;
                    _z_max = z_max;
                }
                else
                {
                    _angle_x_min = x_min;
                    _angle_x_max = x_max;
                    _angle_y_min = y_min;
                    _angle_y_max = y_max;
                    _angle_z_min = z_min;
                    _angle_z_max = z_max;
                }
            } 
            catch(System.Exception ) 
            {
                // Nothing in the try can throw, and the message names PmWorkareaTuning, not this
                // class.
                throw(new System.Exception(string.Format("{0}{1}","PickMaster\n","PmWorkareaTuning.Constructor failed\n")));
            }
        }
        #endregion

        #region member fields
        private string _name;
        private double _x_min;
        private double _x_max;
        private double _y_min;
        private double _y_max;
        private double _z_min;
        private double _z_max;
        private double _angle_x_min;
        private double _angle_x_max;
        private double _angle_y_min;
        private double _angle_y_max;
        private double _angle_z_min;
        private double _angle_z_max;
        #endregion
    }
}
