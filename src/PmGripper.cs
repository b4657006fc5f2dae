/*
 * Wraps one gripper's group output signal. The constructor looks the signal up by name and records
 * whether it was found, is missing from the controller, or is not configured at all.
 * WriteToController adds up the Value of every activator in Activators and writes the sum to the
 * signal. Subscribe and UnSubscribe attach and detach a handler that caches the signal's new value
 * and raises SignalChanged. Dispose releases the signals, and every method that touches the group
 * signal fails when the lookup found nothing or after Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmGripper : IDisposable
    {
        #region Public properties

        public string GroupOutput
        {
            get { return _strGroupOutput; }
        }

        public bool GroupOutputNotInRC
        {
            get { return _bGroupOutputNotInRC; }
        }

        public bool GroupOutputNotConfigured
        {
            get { return _bGroupOutputNotConfigured; }
        }

        public string GripperName
        {
            get { return _strName; }
        }

        public PmSignalCollection SignalCollection
        {
            get { return _collSignals; }
        }

        public Int32 NumberOfIOSignals
        {
            get { return _collSignals.Count; }
        }

        public Single CurrentGroupSignalValue
        {
            get { return _fValue; }
        }

        public UInt32 MaxValueOnGroupSignal
        {
            get { return _uiMaxValueOnGroupSignal; }
        }

        public List<PmToolConfig> ToolConfigList
        {
            get { return _ToolConfigList; }
        }

        public Int32 NumberOfToolConfigs
        {
            get { return _ToolConfigList.Count; }
        }

        public Hashtable Activators
        {
            get { return _Activators; }
        }
        #endregion

        #region Private fields

        private PmSignalCollection _collSignals;
        private string _strName;
        private string _strGroupOutput;
        private IOSystem _iOSystem;
        /// <summary>
        /// Null when the name was empty or not found on the controller, and again after Dispose.
        /// </summary>
        private GroupSignal _groupSignal;
        /// <summary>
        /// Last value delivered by the Changed event; 0 until the first change.
        /// </summary>
        private Single _fValue;
        private UInt32 _uiMaxValueOnGroupSignal;
        private PmZoneCollection _collZones;

        private bool _bGroupOutputNotInRC;
        private bool _bGroupOutputNotConfigured;

        private List<PmToolConfig> _ToolConfigList;
        /// <summary>
        /// Values must be PmActivator objects, because WriteToController casts each one.
        /// </summary>
        private Hashtable _Activators;
        #endregion

        #region Public constructor

        public PmGripper(IOSystem io, string GroupOutput, string Name)
        {
            try
            {
                GroupSignal sig;
                // The cast fails for a signal of another type, and that failure is wrapped below.
                sig = (GroupSignal)io.GetSignal(GroupOutput);

                if (sig != null)
                {
                    _groupSignal = sig;
                    _bGroupOutputNotInRC = false;
                    _bGroupOutputNotConfigured = false;
                    _uiMaxValueOnGroupSignal = _groupSignal.GroupMaxValue;
                }
                else if (GroupOutput == string.Empty)
                {
                    _bGroupOutputNotConfigured = true;
                    _bGroupOutputNotInRC = false;
                }
                else
                {
                    _bGroupOutputNotInRC = true;
                    _bGroupOutputNotConfigured = false;
                }

                _collSignals = new PmSignalCollection();
                _collZones = new PmZoneCollection();
                _ToolConfigList = new List<PmToolConfig>();
                _iOSystem = io;
                _strName = Name;
                _strGroupOutput = GroupOutput;
                _Activators = new Hashtable();

            }
            catch (Exception ex)
            {
                // Exceptions whose message already begins with the module prefix are rethrown as
                // they are, so they are not wrapped twice.
                if (String.Compare(ex.Message.Substring(0, 10), "PickMaster", false) == 0)
                    throw ex;

                throw new Exception("PickMaster\n" +
                                "PmGripper.Constructor failed\n" +
                                ex.Message);
            }
        }

        #endregion

        #region Public methods

        public void WriteToController()
        {
            try
            {
                UInt32 value = 0;
                PmActivator activator;
                // Hashtable order is unspecified, but summing makes the order irrelevant.
                IDictionaryEnumerator Enumerator = _Activators.GetEnumerator();
                while ( Enumerator.MoveNext() )
                {
                    activator = (PmActivator)Enumerator.Value;
                    // Each activator's Value already sits at its own bit offset, so the sum equals
                    // a bitwise OR as long as the groups don't overlap: values 1 and 12 give 13.
                    value = value + activator.Value;
                }
                // Throws, and is wrapped below, when no group signal was found or after Dispose.
                _groupSignal.Write(value);
            }
            catch (GeneralException ex)
            {
                ExceptionHandler.ReThrowException(this, "", ex);
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmGripper.WriteToController failed\n" +
                                    ex.Message);
            }
        }


        public void Subscribe()
        {

            try
            {
                // Each call adds another handler, so subscribing twice raises SignalChanged twice
                // for each change.
                _groupSignal.Changed += new SignalChangedEventHandler(this.SignalChangedEventHandler);
            }
            catch (Exception Ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmGripper.Subscribe failed\n");
            }
        }

        public void UnSubscribe()
        {
            try
            {
                // A new delegate for the same method and instance compares equal to the one added,
                // so this removes it.
                _groupSignal.Changed -= new SignalChangedEventHandler(this.SignalChangedEventHandler);
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmGripper.Subscribe failed\n");
            }
        }

        #region Events
        public event EventHandler SignalChanged;

        private void SignalChangedEventHandler(object sender, SignalChangedEventArgs e)
        {
            // The value is cached before the event is raised, so handlers that read
            // CurrentGroupSignalValue see the new value.
            this._fValue = e.NewSignalState.Value;
            if (this.SignalChanged != null)
                SignalChanged(this, EventArgs.Empty);

        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Signals in the collection are disposed first, then the group signal, which is set to
            // null so a second Dispose skips it.
            foreach (PmSignal sig in _collSignals)
            {
                if (sig != null)
                    sig.Dispose();
            }

            if (this._groupSignal != null)
            {
                this._groupSignal.Dispose();
                this._groupSignal = null;
            }
        }

        #endregion
        #endregion
    }
}
