using System;
using System.Collections;
using System.Net;
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
    /// <summary>
    /// ExtArgs used to notify the engine about changed datatype defs
    /// </summary>
    [Serializable()]
	public class DataTypeChangedEventArgs : EventArgs
	{
        public DataTypeChangedEventArgs()
        { }

        /// <summary>
        /// The dataset is stored by reference, so later changes to dsMerge are visible through
        /// DataTypeMerge.
        /// </summary>
        public DataTypeChangedEventArgs(DataTypeDs dsMerge, IPAddress ipaOriginator)
        {
            dsDataType = dsMerge;
            this.ipaOriginator = ipaOriginator;
        }
        DataTypeDs dsDataType;

        IPAddress ipaOriginator;

        public DataTypeDs DataTypeMerge
        {
            get { return dsDataType; }
        }

        public IPAddress OriginatorIp
        {
            get { return ipaOriginator; }
        }
	}

    /// <summary>
    /// Base class for all DataChaneArgs objects which want to pass
    /// notification about modifying, inserting and deleting elements.
    /// </summary>
    [Serializable()]
    public class ExtEventArgs : EventArgs
	{
        /// <summary>
        /// Operation reuses DataRowState to say whether elements were added, modified or deleted;
        /// Unchanged is the default until set.
        /// </summary>
        public virtual System.Data.DataRowState Operation
        {
            set { drsState = value; }
            get { return drsState; }
        }
        System.Data.DataRowState drsState = System.Data.DataRowState.Unchanged;
		
		/// <summary>
		/// Tells the Ip Address of the originator (stating application)
		/// of the changes
		/// </summary>
		public virtual System.Net.IPAddress OriginatorIP
		{
			// Null means the originator was not set.
			set{ipOriginator = value;}
			get{ return ipOriginator;}
		}
        IPAddress ipOriginator;
	}
	
	/// <summary>
	/// ExtArgs used to notify the engine about changed variable definitions.
	/// </summary>
    [Serializable()]
	public class VariableDeclChangedEventArgs : ExtEventArgs
	{
        public VariableDeclChangedEventArgs()
        { }

        public VariableDeclDs VariableDeclDs
		{
            set { dsVariableDecl = value; }
            get { return dsVariableDecl; }
		}
		private VariableDeclDs dsVariableDecl;
	}
	
	/// <summary>
	/// ExtArgs used to notify the engine about changed statistic definitions.
	/// </summary>
    [Serializable()]
    public class StatisticsDeclChangedEventArgs : ExtEventArgs
	{
        public StatisticsDeclChangedEventArgs()
        { }

        public ArrayList StatisticsArrayList
		{
            set { arliStatistics = value; }
            get { return arliStatistics; }
		}
        ArrayList arliStatistics;
	}

	/// <summary>
	/// ExtArgs used to notify the engine about changed bodyimplementation definitions.
	/// </summary>
    [Serializable()]
	public class BodyImplChangedEventArgs : ExtEventArgs
	{
		public BodyImplDs BodyImplDs
		{
            set { dsBodyImpl = value; }
            get { return dsBodyImpl; }
		}
		BodyImplDs dsBodyImpl;
	}

	/// <summary>
	/// ExtArgs used to notify the engine about changed workspace definitions.
	/// </summary>
    [Serializable()]
	public class WorkspaceChangedEventArgs : ExtEventArgs
	{
		public WorkspaceDs WorkspaceDs
		{
            set { dsWrks = value; }
            get { return dsWrks; }
		}
		WorkspaceDs dsWrks;
	}

	/// <summary>
	/// ExtArgs used to notify the engine about changed program definitions.
	/// </summary>
    [Serializable()]
	public class ProgramDsChangedEventArgs : ExtEventArgs
	{
		public ProgramDefDs ProgramDs
		{
            set { dsPrgs = value; }
            get { return dsPrgs; }
		}
		ProgramDefDs dsPrgs;
	}

	/// <summary>
	/// ExtArgs used to notify the engine about changed diagramlayout.
	/// </summary>
    [Serializable()]
	public class DiagramLayoutChangedEventArgs : ExtEventArgs
	{

		/// <summary>
		/// Speciefies which kind of diagram change is notified.
		/// </summary>
		public enum enumDiaChangeType
		{
			AddedNodes,
			Other
		}
		/// <summary>
		/// Tells what happened to the diagram layout.Nodes added, modified, deleted etc.
		/// </summary>
		public enumDiaChangeType Operation
		{
			get{ return eDiaChangeType;}
			set{ eDiaChangeType = value;}
		}
		/// <summary>
		/// Other is the default, so AddedNodes must be set explicitly.
		/// </summary>
		enumDiaChangeType eDiaChangeType = enumDiaChangeType.Other;
		public DiagramDs DiagramDs
		{
            set { dsDiag = value; }
            get { return dsDiag; }
		}
		DiagramDs dsDiag;
	}
    [Serializable()]
    public class FunctionDefChangedEventArgs : ExtEventArgs
    {
		public FunctionDefDs FunctionDefDs
		{
            set { dsFunct = value; }
            get { return dsFunct; }
		}
		FunctionDefDs dsFunct;
    }

    [Serializable()]
	public class FunctionBlockDefChangedEventArgs : ExtEventArgs
	{
		public FunctionBlockDefDs FunctionBlockDefDs
		{
            set { dsFunctBlock = value; }
            get { return dsFunctBlock; }
		}
		FunctionBlockDefDs dsFunctBlock;
	}

    /// <summary>
    /// ExtArgs used to notify the engine about changed program confiurations.
    /// </summary>
    [Serializable()]
	public class ConfigurationDeclChangedEventArgs : ExtEventArgs
	{
        public ConfigurationDeclChangedEventArgs()
        { }

        public ConfigurationDeclDs ConfigurationDeclDs
		{
            set { dsConfigDecl = value; }
            get { return dsConfigDecl; }
		}
		ConfigurationDeclDs dsConfigDecl;
	}

    /// <summary>
    /// ExtArgs used to notify the engine about changed feedbacks defs.
    /// </summary>
    [Serializable()]
    public class FeedbacksChangedEventArgs : ExtEventArgs
    {
        /// <summary>
        /// contains arraylist of 3 arraylists (scalar, sample and array) of FbDs 
        /// </summary>
        public ArrayList Feedbacks
        {
            // The list is expected to hold three lists in the order scalar, sample, array;
            // consumers depend on that position, and nothing here checks it.
            set { arliFeedbacks = value; }
            get { return arliFeedbacks; }
        }
        /// <summary>
        /// contains all the feedbacks;
        /// first are scalar, then samples then arrays
        /// </summary>
        ArrayList arliFeedbacks;
    }

    [Serializable()]
    public class EvaluationOrderChangedEventArgs : ExtEventArgs
    {
        /// <summary>
        /// Evaluation order
        /// </summary>
        public ArrayList EvaluationOrder
        {
            // The list order is significant because it is the evaluation order; it is stored by
            // reference and not validated.
            set { arliEvaluation = value; }
            get { return arliEvaluation; }
        }
        ArrayList arliEvaluation;
    }

    
}
