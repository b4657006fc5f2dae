/*
 * Models one gripper activator as a bit pattern inside a group output. Each state (active,
 * deactive and, for groups wider than one bit, idle) has its own pattern, and the activator's bits
 * sit at a fixed start index and length within the group value. The byte overload of
 * SetActivatorState turns a requested state into an absolute group value by shifting that state's
 * pattern to the start index. The Boolean[] overload reads the group's bits back out of an array
 * and matches them against the patterns to find the state. Both overloads update Value, which
 * PmGripper adds up across its activators before writing the group signal.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmActivator
    {
        #region Public types
        /// <summary>
        /// State codes serve both as the argument to SetActivatorState(byte) and as the value kept
        /// in State; UNDEFINED is set by PmZone, never by this class.
        /// </summary>
        public enum ActivatorStates : int { ACTIVE = 0, DEACTIVE, IDLE, UNDEFINED = 99 }
        #endregion

        #region Public properties

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }
        public SByte State
        {
            get { return _bytActivatorState; }
        }
        public string Type
        {
            get { return _strType; }
        }
        public UInt32 Value
        {
            get { return _uintValue; }
        }
        public Int32 NumberOfStates
        {
            get { return _iNbStates; }
        }
        #endregion

        #region Private fields
        private string _strName;
        private SByte _bytActivate;
        private SByte _bytDeactivate;
        private SByte _bytIdle;
        private string _strType;
        private byte _bytGroupStartIndex;
        private byte _bytGroupLength;
        /// <summary>
        /// Starts at 0, which is the ACTIVE code, until a state is set or matched.
        /// </summary>
        private SByte _bytActivatorState;
        /// <summary>
        /// Absolute group value: the state's pattern shifted left by the group start index, so it
        /// can be added to other activators' values.
        /// </summary>
        private UInt32 _uintValue;
        private Int32 _iNbStates;
        #endregion

        #region Public constructor
        public PmActivator(string Name,
                           SByte Activate,
                           SByte Deactivate,
                           SByte Idle,
                           byte GroupStartIndex,
                           byte GroupLength
                            )
        {
            try
            {
                _strName = Name;
                _bytActivate = Activate;
                _bytDeactivate = Deactivate;
                _bytIdle = Idle;
                _strType = "Activator";
                _bytGroupStartIndex = GroupStartIndex;
                _bytGroupLength = GroupLength;
                // A one-bit group can hold only two patterns, so it gets two states and IDLE
                // requests are ignored; any other length, including 0, gets three.
                if (GroupLength == 1)
                    _iNbStates = 2;
                else
                    _iNbStates = 3;
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmActivator.Constructor failed\n");
            }
        }
        #endregion

        #region Public methods
        public void SetActivatorState(byte NewState)
        {
            try
            {
                // IDLE on a two-state activator returns at once, leaving both State and Value
                // untouched.
                if ((NewState == (byte)ActivatorStates.IDLE)
                     && _iNbStates != 3)
                    return;

                string str = string.Empty;
                SByte bytPattern = 0;
                Int32 charIndex, bitIndex, bit;
                Boolean[] Groupvalues;

                // A state value above IDLE matches no case and leaves the pattern at 0, so Value
                // becomes 0 while State keeps its old value.
                switch ( NewState )
                {
                    case (byte)ActivatorStates.ACTIVE:
                        bytPattern = _bytActivate;
                        break;
                    case (byte)ActivatorStates.DEACTIVE:
                        bytPattern = _bytDeactivate;
                        break;
                    case (byte)ActivatorStates.IDLE:
                        bytPattern = _bytIdle;
                        break;
                }
                // State holds the state index, as the Boolean[] overload leaves it.
                if (NewState <= (byte)ActivatorStates.IDLE)
                    _bytActivatorState = (SByte)NewState;

                // Binary text of the pattern, most significant bit first and without leading
                // zeros, e.g. 5 gives "101".
                str = Convert.ToString(bytPattern, 2);
                Groupvalues = new Boolean[str.Length];
                charIndex = str.Length - 1;
                bitIndex = 0;

                // Walks the text from its end so Groupvalues[0] holds the least significant bit:
                // "101" gives {true, false, true}.
                while (charIndex >= 0)
                {
                    if (str[charIndex] == '1')
                        Groupvalues[bitIndex] = true;
                    else
                        Groupvalues[bitIndex] = false;
                    charIndex--;
                    bitIndex++;
                }

                _uintValue = 0;
                // Each set bit b adds 2^(start index + b); with start index 3 and pattern 5, bits
                // 0 and 2 give 8 + 32 = 40.
                for (bit = 0; bit < Groupvalues.Length; bit++)
                {
                    if (Groupvalues[bit] == true)
                        _uintValue += (UInt32)Math.Pow(2, _bytGroupStartIndex + bit);
                }

            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmActivator.SetActivatorState failed\n");
            }
        }

        public void SetActivatorState(Boolean[] GripperGroupOutputValue)
        {
            try
            {
                // bytState collects the group's bits relative to the start index, while _uintValue
                // collects the same bits at their absolute positions.
                byte bytState = 0;
                _uintValue = 0;

                // Reads only indexes from start to start + length - 1, so the array must be at
                // least that long, or the index failure surfaces as the wrapped exception.
                // Example: start 2, length 2, element 2 true and element 3 false give bytState 1
                // and Value 4.
                for (Int32 i = _bytGroupStartIndex, ii = 0; i < (_bytGroupStartIndex + _bytGroupLength); i++, ii++)
                {
                    if (GripperGroupOutputValue[i] == true)
                    {
                        bytState += (byte)Math.Pow(2, ii);
                        _uintValue += (UInt32)Math.Pow(2, i);
                    }
                }

                // Patterns are checked in the order active, deactive, idle, so the first match
                // wins if two are equal; a value that matches none leaves State unchanged while
                // Value is still updated.
                if (bytState == _bytActivate)
                    _bytActivatorState = (SByte)ActivatorStates.ACTIVE;
                else if (bytState == _bytDeactivate)
                    _bytActivatorState = (SByte)ActivatorStates.DEACTIVE;
                else if (bytState == _bytIdle)
                    _bytActivatorState = (SByte)ActivatorStates.IDLE;
            }
            catch (Exception ex)
            {
                throw new Exception("PickMaster\n" +
                                    "PmActivator.SetActivatorState failed\n");
            }
        }

        #endregion
    }
}
