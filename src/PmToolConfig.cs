/*
 * Names one tool configuration, flags whether it is the default, and owns the list of zones that
 * belong to it.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmToolConfig
    {
        #region Private fields

        private List<PmZone> _ZoneList;

        private string _strName;
        private bool _bDefaultConfig;

        #endregion

        #region Public properties

        /// <summary>
        /// Returns the live list, so callers add zones through it and NumberOfZones follows its
        /// count.
        /// </summary>
        public List<PmZone> ZoneList
        {
            get { return _ZoneList; }
        }

        public string Name
        {
            get { return _strName; }
        }

        public bool DefaultConfig
        {
            get { return _bDefaultConfig; }
        }

        public Int32 NumberOfZones
        {
            get { return _ZoneList.Count; }
        }

        #endregion

        #region Public constructor

        public PmToolConfig (string Name, bool DefaultConfig)
        {
            _strName = Name;
            _ZoneList = new List<PmZone>();
            _bDefaultConfig = DefaultConfig;
        }

        #endregion
    }
}
