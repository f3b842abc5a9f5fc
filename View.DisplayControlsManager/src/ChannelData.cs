/*
 * Holds one display channel's settings: which signal channels feed it, which named fields of the
 * control show its value, unit, name, limits and colours, and fixed scale values. Each *FieldName
 * setter stores the name and, when a control is attached, resolves it through ctrl.GetFieldObject
 * into a cached element and field pair that the matching getters expose. The control reference and
 * every resolved object are NonSerialized. A serialized copy therefore keeps only names, channel
 * references and numbers, and its cached pairs stay null until the names are assigned again with
 * Ctrl set.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using SDK_AXLib;
using Microsoft.Win32;
using System.Drawing.Design;
using System.ComponentModel.Design;
using PerpetuumSoft.Charts.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using qualelia.Utility;
using qualelia.Utility.Controls;
using PerpetuumSoft.Instrumentation.Model;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Marked Serializable, so every member without NonSerialized, including the ChannelRef fields,
    /// has to be of a serializable type for serialization of an instance to succeed.
    /// </summary>
    [Serializable]
    public class ChannelData
    {
        // BasicControl
        [NonSerialized]
        private BaseControl ctrl;
        // Within Control
        private bool autoScale;
        private uint number;
        /// <summary>
        /// Channel references are stored as given, with no resolution step, unlike the field-name
        /// properties below.
        /// </summary>
        private ChannelRef signal;
        private ChannelRef maxSignal;
        private ChannelRef minSignal;
        private ChannelRef warningLevelSignal;
        private ChannelRef dangerLevelSignal;
        /// <summary>
        /// Only this name is serialized; valueElement and valueField are rebuilt from it by the
        /// ValueFieldName setter and are lost on serialization.
        /// </summary>
        private string valueFieldName;
        [NonSerialized]
        private object valueElement;
        [NonSerialized]
        private object valueField;
        /// <summary>
        /// Not serialized, so a deserialized instance has valueIndex 0 rather than the -1 the
        /// setter uses for "unresolved", while valueCount below is serialized and keeps its value.
        /// </summary>
        [NonSerialized]
        private int valueIndex;
        private uint valueCount;
        private string unitFieldName;
        [NonSerialized]
        private object unitElement;
        [NonSerialized]
        private object unitField;
        private string nameFieldName;
        [NonSerialized]
        private object nameElement;
        [NonSerialized]
        private object nameField;
        private string minElementFieldName;
        [NonSerialized]
        private object minElement;
        [NonSerialized]
        private object minField;
        private string maxElementFieldName;
        [NonSerialized]
        private object maxElement;
        [NonSerialized]
        private object maxField;
        private string colorizerFieldName;
        [NonSerialized]
        private object colorizerElement;
        [NonSerialized]
        private object colorizerField;
        private string fillFieldName;
        [NonSerialized]
        private object fillElement;
        [NonSerialized]
        private object fillField;
        private string colorFieldName;
        [NonSerialized]
        private object colorElement;
        [NonSerialized]
        private object colorField;
        /// <summary>
        /// The constructors set fixedMaximum to fixedMinimum + 1, so a new instance starts with the
        /// range 0 to 1 and warning and danger at 0.
        /// </summary>
        private float fixedMinimum;
        private float fixedMaximum;
        private float fixedWarning;
        private float fixedDanger;

        /// <summary>
        /// Setting Ctrl only stores the reference; names already assigned are not resolved again,
        /// so Ctrl must be set before the *FieldName properties, or they must be reassigned, to get
        /// non-null element and field objects.
        /// </summary>
        public BaseControl Ctrl
        {
            get { return ctrl; }
            set { ctrl = value; }
        }

        public bool AutoScale
        {
            get { return autoScale; }
            set { autoScale = value; }
        }

        public uint Number
        {
            get { return number; }
            set { number = value; }
        }

        public ChannelRef Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        public ChannelRef MaxSignal
        {
            get { return maxSignal; }
            set { maxSignal = value; }
        }

        public ChannelRef MinSignal
        {
            get { return minSignal; }
            set { minSignal = value; }
        }

        public ChannelRef WarningLevelSignal
        {
            get { return warningLevelSignal; }
            set { warningLevelSignal = value; }
        }

        public ChannelRef DangerLevelSignal
        {
            get { return dangerLevelSignal; }
            set { dangerLevelSignal = value; }
        }

        public string ValueFieldName
        {
            get
            {
                return this.valueFieldName;
            }
            set
            {
                // Locks on the instance so that the name and its cached element, field, index and
                // count are replaced as one step against the other setters that lock this object;
                // the getters do not lock.
                lock (this)
                {
                    valueFieldName = value;

                    // The cached results are cleared first, so with no control attached the name
                    // is kept but ValueElement and ValueField stay null, ValueIndex is -1 and
                    // ValueCount is 0.
                    this.valueElement = null;

                    valueField = null;
                    valueIndex = -1;
                    valueCount = 0;
                    if (ctrl != null)
                    {
                        object index;
                        // The out parameters write straight into the cleared fields, so whatever
                        // GetFieldObject returns becomes the cached pair unless the check below
                        // rejects it.
                        ctrl.GetFieldObject(value, out valueElement, out valueField, out index);
                        // When no index object comes back, a resolved member that is not a
                        // PropertyInfo is rejected and everything is reset, so only property
                        // members are accepted in that case; with an index present the member is
                        // kept whatever its type. valueIndex and valueCount are not taken from the
                        // result and change only through their own setters.
                        if (index == null && valueField != null && !(valueField is PropertyInfo))
                        {
                            valueField = null;
                            valueElement = null;
                            valueIndex = -1;
                            valueCount = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read-only, as are the Unit and Name pairs, so these can change only through their
        /// field-name setters; the min, max, colorizer, fill and colour pairs also have public
        /// setters.
        /// </summary>
        public object ValueElement
        {
            get { return valueElement; }
        }

        public object ValueField
        {
            get { return valueField; }
        }

        public int ValueIndex
        {
            get { return valueIndex; }
            set { valueIndex = value; }
        }

        public uint ValueCount
        {
            get { return valueCount; }
            set { valueCount = value; }
        }

        public string UnitFieldName
        {
            get { return this.unitFieldName; }
            set
            {
                // Same clear, resolve and filter steps as ValueFieldName, without an index or
                // count to reset.
                lock (this)
                {
                    unitFieldName = value;
                    this.unitElement = null;

                    unitField = null;
                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out unitElement, out unitField, out index);
                        if (index == null)
                        {
                            if (unitField != null && !(unitField is PropertyInfo))
                            {
                                unitField = null;
                                unitElement = null;
                            }
                        }
                    }
                }
            }
        }

        public object UnitElement
        {
            get { return unitElement; }
        }

        public object UnitField
        {
            get { return unitField; }
        }

        public string NameFieldName
        {
            get
            { return this.nameFieldName; }
            set
            {
                lock (this)
                {
                    nameFieldName = value;
                    this.nameElement = null;

                    nameField = null;
                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out nameElement, out nameField, out index);
                        if (index == null)
                        {
                            if (nameField != null && !(nameField is PropertyInfo))
                            {
                                nameField = null;
                                nameElement = null;
                            }
                        }
                    }
                }
            }
        }

        public object NameElement
        {
            get { return nameElement; }
        }

        public object NameField
        {
            get { return nameField; }
        }

        public string MinElementFieldName
        {
            get { return this.minElementFieldName; }
            set
            {
                lock (this)
                {
                    minElementFieldName = value;
                    minElement = null;

                    minField = null;
                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out minElement, out minField, out index);
                        if (index == null)
                        {
                            if (minField != null && !(minField is PropertyInfo))
                            {
                                minField = null;
                                minElement = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This setter writes the cached object directly without touching MinElementFieldName, so
        /// the name and the cached pair can disagree until the name is assigned again; the same
        /// holds for the other settable element and field properties below.
        /// </summary>
        public object MinElement
        {
            get { return minElement; }
            set { minElement = value; }
        }

        public object MinField
        {
            get { return minField; }
            set { minField = value; }
        }

        public string MaxElementFieldName
        {
            get { return this.maxElementFieldName; }
            set
            {
                lock (this)
                {
                    maxElementFieldName = value;
                    maxElement = null;

                    maxField = null;
                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out maxElement, out maxField, out index);
                        if (index == null)
                        {
                            if (maxField != null && !(maxField is PropertyInfo))
                            {
                                maxField = null;
                                maxElement = null;
                            }
                        }
                    }
                }
            }
        }

        public object MaxElement
        {
            get { return maxElement; }
            set { maxElement = value; }
        }

        public object MaxField
        {
            get { return maxField; }
            set { maxField = value; }
        }

        public string ColorizerFieldName
        {
            get
            {
                return this.colorizerFieldName;
            }
            set
            {
                lock (this)
                {
                    colorizerFieldName = value;
                    this.colorizerElement = null;

                    colorizerField = null;
                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out colorizerElement, out colorizerField, out index);
                        if (index == null)
                        {
                            if (colorizerField != null && !(colorizerField is PropertyInfo))
                            {
                                colorizerField = null;
                                colorizerElement = null;
                            }
                        }
                    }
                }
            }
        }

        public object ColorizerElement
        {
            get { return colorizerElement; }
            set { colorizerElement = value; }
        }

        public object ColorizerField
        {
            get { return colorizerField; }
            set { colorizerField = value; }
        }

        public string FillFieldName
        {
            get
            { return this.fillFieldName; }
            set
            {
                lock (this)
                {
                    fillFieldName = value;

                    this.fillElement = null;

                    fillField = null;

                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out fillElement, out fillField, out index);
                        if (index == null)
                        {
                            if (fillField != null && !(fillField is PropertyInfo))
                            {
                                fillElement = null;
                                fillField = null;
                            }
                        }
                    }
                }
            }
        }

        public object FillElement
        {
            get { return fillElement; }
            set { fillElement = value; }
        }

        public object FillField
        {
            get { return fillField; }
            set { fillField = value; }
        }

        public string ColorFieldName
        {
            get
            {
                return this.colorFieldName;
            }
            set
            {
                lock (this)
                {
                    colorFieldName = value;

                    this.colorElement = null;

                    colorField = null;

                    if (ctrl != null)
                    {
                        object index;
                        ctrl.GetFieldObject(value, out colorElement, out colorField, out index);
                        if (index == null)
                        {
                            if (colorField != null && !(colorField is PropertyInfo))
                            {
                                colorElement = null;
                                colorField = null;
                            }
                        }
                    }
                }
            }
        }

        public object ColorElement
        {
            get { return colorElement; }
            set { colorElement = value; }
        }

        public object ColorField
        {
            get { return colorField; }
            set { colorField = value; }
        }

        // Scaling
        public float FixedMinimum
        {
            get { return fixedMinimum; }
            set { fixedMinimum = value; }
        }

        public float FixedMaximum
        {
            get { return fixedMaximum; }
            set { fixedMaximum = value; }
        }
        public float FixedWarning
        {
            get { return fixedWarning; }
            set { fixedWarning = value; }
        }
        public float FixedDanger
        {
            get { return fixedDanger; }
            set { fixedDanger = value; }
        }

        // Constructor
        public ChannelData(uint number, BaseControl ctrl)
        {
            // Stores the control before any field-name setter can run, but assigns no field names,
            // so every cached pair is still null after construction.
            this.number = number;
            this.ctrl = ctrl;
            // fixedMinimum is still 0 here, so FixedMaximum becomes 1.
            FixedMaximum = FixedMinimum + 1;
            // Only this constructor turns auto-scaling on; the parameterless one leaves autoScale
            // false.
            autoScale = true;
        }

        public ChannelData()
        {
            // Same 0 to 1 default range; Number stays 0 and Ctrl null, so field-name setters only
            // store names until a control is assigned.
            FixedMaximum = FixedMinimum + 1;
            // Runs a full garbage collection each time an instance is created through this
            // constructor.
            GC.Collect();
        }

        public virtual ChannelData Clone()
        {
            // Hands the copy to CloneHelper.Clone and casts the returned object back; virtual, so
            // derived classes can override it.
            return (ChannelData)qualelia.Utility.CloneHelper.Clone(this);
        }
    }
}
