/*
 * Reads and stores the state of one sync setting through SQL on the supplied connection. It builds
 * the manager object named by the setting's type row, guards runs with a database lock in the
 * SyncStatus table, and keeps completion times and failed-record lists per register. Every query
 * is keyed by SettingID, so SettingID and Connection must be set before any other member is used.
 * GetLock both acquires the lock and, on later calls in the same instance, renews it. ReleaseLock
 * clears the lock only when this instance holds it.
 */
using Fennotor.Interop.UniV3.UserConnections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Policy;

namespace Fennotor.Sync
{
    public class SyncSettingProvider : ISyncSettingProvider
    {
        public int SettingID { get; private set; }

        public IUniClientConnection Connection { get; set; }
        public bool DebugMode { get; set; }

        /// <summary>
        /// A lock whose last activity is older than this counts as abandoned, so another instance
        /// may take it over. This instance's own GetLock throws once this long passes without a
        /// refresh.
        /// </summary>
        private TimeSpan LockDuration = TimeSpan.FromMinutes(10);
        /// <summary>
        /// Once this much time has passed since LockTime, GetLock writes a new LastActivity. With
        /// the 5 and 10 minute values, a lock taken at minute 0 is refreshed by a call after minute
        /// 5. If no call lands before minute 10, the next call throws.
        /// </summary>
        private TimeSpan RefreshDuration = TimeSpan.FromMinutes(5);
        /// <summary>
        /// Local clock time of the last successful acquire or refresh. It only matters while
        /// HasLock is true.
        /// </summary>
        private DateTime LockTime = DateTime.MinValue;
        private bool HasLock = false;
        /// <summary>
        /// Cached result of GetSettingDescription; null means it has not been built yet.
        /// </summary>
        private String Description = null;

        public SyncSettingProvider()
            : base()
        {
        }

        public SyncSettingProvider(int settingId, IUniClientConnection connection)
            : this()
        {
            this.SettingID = settingId;
            this.Connection = connection;
        }

        public string GetSettingDescription()
        {
            // The description is looked up once per instance and reused, for example in lock error
            // messages. If no type name is found, the default "" is used, so only the ID in
            // parentheses remains.
            if (Description == null)
            {
                Description = String.Format("{0} ({1})",
                    Connection.GetSQLDefault("SELECT TOP 1 st.Name FROM t..SyncTypes st WHERE st.ID IN (SELECT ss.SyncTypeRef FROM t..SyncSettings ss WHERE ss.ID = @1)", "", SettingID),
                    SettingID);
            }
            return Description;
        }

        private Type GetManagerType()
        {
            // Reads the assembly-qualified type name stored on the setting's sync type row,
            // reached through the SyncSettings link.
            string managerTypeQualifier = Connection.GetSQL<string>("SELECT TOP 1 ManagerAQN FROM t..SyncTypes WHERE ID = " +
                "(SELECT TOP 1 x.SyncTypeRef FROM t..SyncSettings AS x WHERE x.ID = @1)", SettingID);

            Type type = Type.GetType(managerTypeQualifier);

            // Rejects names that do not resolve to a loadable type as well as types that do not
            // implement ISyncManager. This is what lets CreateManager cast the created instance.
            if (type == null || !typeof(ISyncManager).IsAssignableFrom(type))
            {
                throw new ManagerTypeNotFoundException(
                    string.Format("Manager type not found or invalid for AQN '{0}'", managerTypeQualifier),
                    managerTypeQualifier);
            }

            return type;
        }

        public string GetManagerTypeName()
        {
            string managerTypeBgImage = "";
            // Any query failure results in an empty string rather than an exception.
            try
            {
                managerTypeBgImage = Connection.GetSQL<string>("select Top 1 Name from t..SyncTypes st left join t..SyncSettings ss on st.ID=ss.SyncTypeRef where ss.ID=@1;", SettingID);
            }
            catch { }
            return managerTypeBgImage;
        }

        public string GetManagerTypeBgImage()
        {
            string managerTypeBgImage = "";
            try
            {
                // Uses the same join as GetManagerTypeName but returns the BgImage column, and is
                // likewise empty on any failure.
                managerTypeBgImage = Connection.GetSQL<string>("select Top 1 BgImage from t..SyncTypes st left join t..SyncSettings ss on st.ID=ss.SyncTypeRef where ss.ID=@1;", SettingID);
            }
            catch { }
            return managerTypeBgImage;
        }

        public ISyncManager CreateManager()
        {
            try
            {
                // GetManagerType throws for an unusable type name. That failure, and any failure
                // below including the SQL lookups, is rewrapped as ErrorCreatingManagerException
                // carrying the setting ID.
                var manager = Activator.CreateInstance(GetManagerType()) as ISyncManager;
                manager.SettingProvider = this;
                manager.Connection = this.Connection;
                // The manager receives this provider, the connection and the setting's raw
                // ConnectionInfo text. Through the provider it has access to the lock and status
                // methods.
                manager.ConnectionInfo = Connection.GetSQL<string>("SELECT ConnectionInfo FROM t..SyncSettings WHERE ID = @1", SettingID);
                // GetSourceID may create an Import_Source row here as a side effect.
                manager.ImportSourceRef = GetSourceID(SettingID);
                return manager;
            }
            catch (Exception ex)
            {
                throw new ErrorCreatingManagerException(String.Format("Error creating instance of SyncManager for setting with ID = {0}: {1}", SettingID, ex.Message), ex);
            }
        }

        private int GetSourceID(int SettingID) {
            int sourceID = 0;
            try {
                // On first use, creates the Import_Source row for this setting, copying the
                // setting's SyncTypeRef, and then reads that row's ID.
                if (Connection.GetSQL<int>("select count(*) it from t..Import_Source where SyncSettingsRef=@1", SettingID)==0) {
                    int typeRef = Connection.GetSQL<int>("SELECT SyncTypeRef FROM t..SyncSettings WHERE ID = @1", SettingID);
                    Connection.Execute("INSERT INTO t..Import_Source(SyncSettingsRef,SyncTypeRef,CreatedDate) values(@1,@2,GETDATE())",SettingID, typeRef);
                }
                sourceID = Connection.GetSQL<int>("select top 1 ISNULL(ID,0) as SourceID from t..Import_Source where SyncSettingsRef=@1", SettingID);
            }
            catch (Exception) {
                sourceID=0;
            }
            return sourceID;
        }

        public bool GetLock()
        {
            DateTime now = DateTime.Now;
            // When this instance already holds the lock, it is not reacquired. The lock is only
            // checked for expiry and, once past RefreshDuration, its LastActivity is renewed.
            if (HasLock)
            {
                if (now > LockTime.Add(LockDuration))
                {
                    throw new NoLockSyncException("Lock expired.");
                }
                else
                {
                    if (now > LockTime.Add(RefreshDuration))
                    {
                        // LockTime moves forward only when the row was actually updated. If no row
                        // is affected, the call still returns true and the next call tries the
                        // refresh again.
                        if (Connection.Execute("UPDATE t..SyncStatus SET LastActivity = GETDATE() WHERE SyncSettingsRef = @1", SettingID) > 0)
                        {
                            LockTime = DateTime.Now;
                        }
                    }
                    return true;
                }
            }

            string loginName = Connection.UniUserName;
            // Builds UniUserID@login@OS user@machine. When another holder blocks the lock, the
            // stored value is split at '@' and parts 1 and 3 name that holder's login and machine.
            string clientIdentifier = Connection.UniUserID + "@" + loginName + "@" + System.Environment.UserName + "@" + System.Environment.MachineName;

            IDictionary<string, object> setting = Connection.GetDict("SELECT InstanceName, ClientNo FROM t..SyncSettings WHERE ID = @1", SettingID);
            // The setting must exist and belong to this connection's data source (compared
            // case-insensitively) and client number. Otherwise no lock is attempted.
            if (setting == null || setting.Count == 0)
            {
                throw new NoLockSyncException("Synkronisering avbrutt, synkroniseringsinnstilling ble ikke funnet.");
            }
            else if (((string)setting["InstanceName"]).ToLower() != Connection.DataSource.ToLower() || (int)setting["ClientNo"] != Connection.ClientNo)
            {
                throw new NoLockSyncException(string.Format("Synkronisering kanselleres, konfigurasjonen er ikke gyldig for '{0}'.", GetSettingDescription()));
            }

            IDictionary<string, object> statusRecord = Connection.GetDict("SELECT * FROM t..SyncStatus WHERE SyncSettingsRef=@1", SettingID);

            if (statusRecord != null && statusRecord.Count > 0)
            {
                // A null CurrentlyActive is read as inactive and a null LastActivity as now. An
                // active row with no timestamp therefore counts as fresh.
                short currentlyAbout = (short)(statusRecord["CurrentlyActive"] ?? 0);
                DateTime lastAbout = (DateTime)(statusRecord["LastActivity"] ?? now);

                // Another holder blocks only while its row is active and its LastActivity is
                // within LockDuration; an older active row is taken over. DebugMode skips this
                // check entirely.
                if (currentlyAbout != 0 && lastAbout > now.Subtract(LockDuration) && !DebugMode)
                {
                    string[] segments = ((string)(statusRecord["ClientIdentifier"] ?? "")).Split('@');
                    string userName = segments[1];
                    string workstationName = segments[3];
                    throw new SyncException(String.Format("Synkronisering av integrasjonen «{0}» kjører allerede som bruker «{1}» på arbeidsstasjon «{2}»",
                        GetSettingDescription(), userName, workstationName));
                }
                else
                {
                    // Takes over or reuses the existing status row. Zero affected rows is treated
                    // as failure.
                    if (Connection.Execute("UPDATE t..SyncStatus SET CurrentlyActive = 1, LastActivity = GETDATE(), ClientIdentifier = @2 WHERE SyncSettingsRef = @1", SettingID, clientIdentifier) > 0)
                    {
                        LockTime = now;
                        HasLock = true;
                        return HasLock;
                    }
                    else
                    {
                        throw new NoLockSyncException(String.Format(
                            "Synkronisering kanselleres, det oppstod feil ved oppdatering av låsstatus for synkronisering for {0}.", GetSettingDescription()));
                    }
                }
            }
            else
            {
                // The first lock for this setting creates its status row.
                if (Connection.Execute("INSERT INTO t..SyncStatus (SyncSettingsRef, CurrentlyActive, LastActivity, ClientIdentifier) VALUES (@1, 1, GETDATE(), @2)", SettingID, clientIdentifier) > 0)
                {
                    LockTime = now;
                    HasLock = true;
                    return true;
                }

                throw new NoLockSyncException(String.Format(
                    "Synkronisering kanselleres, det oppstod feil oppretting av låsstatus for synkronisering for {0}.", GetSettingDescription()));
            }
        }

        public void ReleaseLock()
        {
            // Only the instance that holds the lock clears it, so calling this without a prior
            // successful GetLock leaves another holder's row untouched.
            if (!HasLock) return;
            // LastActivity is set from the local clock here, while acquire and refresh use the
            // database's GETDATE().
            Connection.Execute("UPDATE t..SyncStatus SET CurrentlyActive = 0, LastActivity = @2, ClientIdentifier = '' WHERE SyncSettingsRef = @1", SettingID, DateTime.Now);
            HasLock = false;
        }

        public SyncSettingStatus GetStatus()
        {
            SyncSettingStatus status = new SyncSettingStatus();
            status.LastCompleted = Connection.GetSQL<DateTime?>("SELECT LastCompleted FROM t..SyncStatus WHERE SyncSettingsRef = @1", SettingID);
            return status;
        }

        public void SetStatus(SyncSettingStatus status)
        {
            // Only updates, so nothing is written unless a status row exists; GetLock is what
            // creates that row.
            Connection.Execute("UPDATE t..SyncStatus SET LastCompleted = @2 WHERE SyncSettingsRef = @1", SettingID, status.LastCompleted);
        }

        public SyncRegisterStatus GetRegisterStatus(int register)
        {
            // Finds the register's status through its SyncRegisterSettings row. LastChange stays
            // null when no such row exists.
            var rs = Connection.GetDict(
                "SELECT TOP 1 * " +
                "FROM t..SyncRegisterStatus " +
                "WHERE SyncRegisterSettingsRef = (SELECT TOP 1 x.ID FROM t..SyncRegisterSettings AS x WHERE x.SyncSettingsRef = @1 AND x.RegisterRef = @2)",
                    SettingID, register);

            var failedList = new List<SyncFailedRecord>();
            // Only failures with RetryCount below 3 are returned. If this list is passed back
            // unchanged to SetRegisterStatus, the excluded rows are missing from FailedRecords and
            // are deleted there.
            using (var reader = Connection.ExecuteReader("SELECT * FROM t..SyncFailed WHERE SyncSettingRef = @1 AND SyncRegisterRef = @2 AND RetryCount < 3", SettingID, register))
            {
                while (reader.Read())
                {
                    failedList.Add(new SyncFailedRecord
                    {
                        ID = reader["PK"],
                        StatusDescription = reader["StatusDescription"] as string,
                        RetryCount = (int)reader["RetryCount"],
                    });
                }
            }

            return new SyncRegisterStatus
            {
                LastChange = rs != null && rs.Count > 0 ? rs["LastCompleted"] as DateTime? : null,
                FailedRecords = failedList.ToArray(),
            };
        }

        public void SetRegisterStatus(int register, SyncRegisterStatus registerStatus)
        {
            int rssId;
            // Loops until the SyncRegisterSettings row exists. It reads the row's ID, inserts an
            // enabled row if it is missing, then reads again. A failed insert throws instead of
            // looping.
            while (true)
            {
                rssId = Connection.GetSQLDefault(
                    "SELECT ID FROM t..SyncRegisterSettings WHERE SyncSettingsRef = @1 AND RegisterRef = @2",
                    -1, SettingID, register);

                if (rssId >= 0) break;

                int createResult = Connection.Execute(
                    "INSERT INTO t..SyncRegisterSettings (SyncSettingsRef, RegisterRef, Enabled, RegDate, LastEdit) " +
                    "VALUES (@1, @2, 1, GETDATE(), GETDATE())",
                    SettingID, register);

                if (createResult <= 0)
                {
                    throw new ApplicationException(string.Format(
                        "An error occurred trying to create SyncRegisterSettings record for register {0} on the setting {1}.", register, SettingID));
                }
            }

            // A null LastChange is written as DBNull.
            var lastDate = registerStatus.LastChange ?? (object)DBNull.Value;

            // Updates first and inserts only when no row was updated. The exception is thrown only
            // when both statements affect no rows.
            if (Connection.Execute(
                "UPDATE t..SyncRegisterStatus " +
                "SET LastCompleted = @2 " +
                "WHERE SyncRegisterSettingsRef = @1", rssId, lastDate) < 1 &&
                Connection.Execute(
                "INSERT INTO t..SyncRegisterStatus (SyncRegisterSettingsRef, LastCompleted) " +
                "VALUES (@1, @2)", rssId, lastDate) < 1
                )
            {
                throw new ApplicationException(string.Format(
                    "An error occurred trying to create SyncRegisterStatus record for register {0} on the setting {1}.", register, SettingID));
            }

            var existingfailed = Connection.GetList<object>("SELECT PK FROM t..SyncFailed WHERE SyncSettingRef = @1 AND SyncRegisterRef = @2", SettingID, register);

            // Splits FailedRecords against the stored PKs. For example, stored {A, B} and passed
            // {B, C} updates B, inserts C and deletes A. Matching uses Contains on object values,
            // so IDs must compare equal to the values read back from the database.
            var updatedIds = registerStatus.FailedRecords.Where(x => existingfailed.Contains(x.ID)).ToArray();
            var insertedIds = registerStatus.FailedRecords.Where(x => !existingfailed.Contains(x.ID)).ToArray();
            var deletedIds = existingfailed.Where(x => !registerStatus.FailedRecords.Select(y => y.ID).Contains(x)).ToArray();

            foreach (var i in updatedIds)
            {
                Connection.Execute("UPDATE t..SyncFailed SET StatusDescription = @4, RetryCount = @5 WHERE SyncSettingRef = @1 AND SyncRegisterRef = @2 AND PK = @3", SettingID, register, i.ID, i.StatusDescription ?? (object)DBNull.Value, i.RetryCount);
            }
            foreach (var i in insertedIds)
            {
                Connection.Execute("INSERT INTO t..SyncFailed (SyncSettingRef, SyncRegisterRef, PK, Status, StatusDescription, RetryCount) VALUES (@1, @2, @3, @4, @5, 0)", SettingID, register, i.ID, i.Status, i.StatusDescription ?? (object)DBNull.Value, i.RetryCount);
            }
            foreach (var i in deletedIds)
            {
                Connection.Execute("DELETE FROM t..SyncFailed WHERE SyncSettingRef = @1 AND SyncRegisterRef = @2 AND PK = @3", SettingID, register, i);
            }
        }

        public void ResetAuthorizationRetryCount()
        {
            Connection.Execute("UPDATE t..SyncStatus SET AuthorizationRetryCount = 0 WHERE SyncSettingsRef = @1", SettingID);
        }

        public int IncrementAuthorizationRetryCount()
        {
            // The OUTPUT clause captures the incremented value from the same UPDATE statement. A
            // null count starts from 0, so the first call on a fresh row returns 1.
            return Connection.GetSQL<int>(@"
DECLARE @Updated TABLE (AuthorizationRetryCount INT);

UPDATE t..SyncStatus
SET AuthorizationRetryCount = ISNULL(AuthorizationRetryCount, 0) + 1
OUTPUT inserted.AuthorizationRetryCount INTO @Updated (AuthorizationRetryCount)
WHERE SyncSettingsRef = @1;

SELECT TOP 1 AuthorizationRetryCount FROM @Updated;
", SettingID);
        }

        public void DisableSetting(string reason)
        {
            // Sets Enable to 0 and stores the given reason on the setting row itself.
            Connection.Execute("UPDATE t..SyncSettings SET Enable = 0, DisableReason = @2 WHERE ID = @1", SettingID, reason);
        }
    }
}
