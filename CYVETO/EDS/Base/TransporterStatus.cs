/*
 * Serializable progress record for a transfer run, holding two ids, a text for the current action,
 * item and step counters, a captured error and a done flag. New instances start with Done true and
 * the counters at zero.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Base
{
	[Serializable]
	public class TransporterStatus
	{
		/// <summary>
		/// A single static instance shared across the process, and its fields are read and written
		/// without any locking.
		/// </summary>
		public static TransporterStatus	CurrentStatus	= new TransporterStatus();
		private DBGuid _CPrevod_id;
		private DBGuid _CUzivatel_id;
		private string _CurrentActionText;
		private int _MaxCountItems;
		private int _CurrentPosition;
		private int _CurrentStep;
		private int _MaxCountSteps;
		private Exception _Error;
		private bool _Done;

		public TransporterStatus()
		{
			// Done starts as true, so a fresh status reads as finished rather than running.
			Done = true;
		}

		public DBGuid CPrevod_id
		{
			get{return _CPrevod_id; } 
			set{_CPrevod_id = value; }
		}

		public DBGuid CUzivatel_id
		{
			get{return _CUzivatel_id; } 
			set{_CUzivatel_id = value; }
		}

		public string CurrentActionText
		{
			get{return _CurrentActionText; } 
			set{_CurrentActionText = value; }
		}

		public int MaxCountItems
		{
			get{return _MaxCountItems; } 
			set{_MaxCountItems = value; }
		}

		public int CurrentPosition
		{
			get{return _CurrentPosition; } 
			set{_CurrentPosition = value; }
		}

		public int CurrentStep
		{
			get{return _CurrentStep; } 
			set{_CurrentStep = value; }
		}
		
		public int MaxCountSteps
		{
			get{return _MaxCountSteps; } 
			set{_MaxCountSteps = value; }
		}

		public Exception Error
		{
			get{return _Error; } 
			set{_Error = value; }
		}

		public bool Done
		{
			get{return _Done; } 
			set{_Done = value; }
		}
	}

}
