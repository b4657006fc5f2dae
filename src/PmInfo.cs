/*
 * Holds descriptive project information as settable strings, with no checks or logic.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmInfo
    {
        #region Public properties
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }
        public string Line
        {
            get { return _Line; }
            set { _Line = value; }
        }
        public string ProjectDate
        {
            get { return _projectDate; }
            set { _projectDate = value; }
        }
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        public string projectDescription
        {
            get { return _projectDescription; }
            set { _projectDescription = value; }
        }
        public string User
        {
            get { return _User; }
            set { _User = value; }
        }
        public string Computer
        {
            get { return _Computer; }
            set { _Computer = value; }
        }
        #endregion

        #region Private fields
        /// <summary>
        /// The first four fields start as empty strings, while description, user and computer start
        /// as null until they are set.
        /// </summary>
        string _projectName = "";
        string _Line = "";
        string _projectDate = "";
        string _Version = "";
        string _projectDescription;
        string _User;
        string _Computer;
        #endregion
    }
}
