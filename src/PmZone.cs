/*
 * Groups the activators of one zone and derives a single zone state from theirs: SetZoneState sets
 * the zone to the state shared by every activator, or to UNDEFINED when they differ.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmZone
    {
        #region public fields

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }
        public string Type
        {
            get { return _strType; }
            set { _strType = value; }
        }
        public SByte State
        {
            get { return _bytZoneState; }
        }
        public PmActivatorCollection ActivatorCollection
        {
            get { return _collActivators; }
        }
        public Int32 NumberOfActivators
        {
            get { return _collActivators.Count; }
        }

        #endregion

        #region private fields
        private string _strName;
        private string _strType;
        /// <summary>
        /// Starts at 0, the ACTIVE code, and changes only when SetZoneState runs; it does not
        /// follow later activator changes by itself.
        /// </summary>
        private SByte _bytZoneState;
        private PmActivatorCollection _collActivators;

        #endregion

        #region Public constructor

        public PmZone(string Name)
        {
            try
            {
                _strName = Name;
                _strType = "Zone";
                _collActivators = new PmActivatorCollection();
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmZone.Constructor failed\n");
            }
        }
        #endregion

        #region public methods
        public void SetZoneState()
        {
            try
            {
                SByte firstState = 0;
                bool allEqual = true;

                // The first activator's state is the reference, so the zone needs at least one
                // activator before this is called.
                firstState = ActivatorCollection.Item(0).State;
                foreach (PmActivator activator in ActivatorCollection)
                {
                    if (activator.State != firstState)
                        allEqual = false;
                }
                // Example: states 0, 0, 0 give 0, while states 0, 1, 0 give UNDEFINED, which is
                // 99.
                if (allEqual == true)
                    this._bytZoneState = firstState;
                else
                    this._bytZoneState = (SByte)PmActivator.ActivatorStates.UNDEFINED;
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmZone.SetZoneState failed\n");
            }
        }
        #endregion
    }
}
