using System;

namespace Fennotor.Sync
{
	/// <summary>
	/// Id of the SyncHandler.Type.
	/// </summary>
	public enum SyncHandlerType
	{
		/// <summary>
		/// These numbers serve as the Int32 register type keys in stored register status, so
		/// changing one points it at another register's data.
		/// </summary>
		Users = 1,  
		EmployeeCategories = 2,
		Employees = 3,
		Articles = 4,
		HourActivities = 5,
		HourActivityTemplates = 6,
		Orders = 7,
		Dimensions = 8,
		Projects = 9,
		SalaryTypes = 10,
		SalaryTypeTemplates = 11,
		SalaryTypeSettings = 12,
		Activities = 13
	}

	public enum SyncStatusChangeType
	{
		/// <summary>
		/// Order within one run: SyncStart, then StepStart and StepComplete per type, then
		/// SyncComplete.
		/// </summary>
		SyncStart = 1,
		SyncComplete = 2,
		StepStart = 3,
		StepComplete = 4
	}

	/// <summary>
	/// All possible states of synchronization.
	/// </summary>
	public enum SyncState
	{
		Idle = 0,
		/// <summary>
		/// Sync returns null when it finds this state already set, so a second run cannot start
		/// over the first.
		/// </summary>
		Running = 1,	//Actual upload / download in progress
		Completed = 2,	//All uploads / downloads are completed
		Failed = 3
	}

	public enum SyncHandlerStatus
	{
		Success = 0,
		ConnectionError = 1,
		LoginError = 2,
		DataError = 3
	}
}
