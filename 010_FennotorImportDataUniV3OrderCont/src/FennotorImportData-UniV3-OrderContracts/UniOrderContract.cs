/*
 * Saves an order contract (a project) into the host system through COM objects. The target project
 * number comes from the Header dictionary. A new project is created when that id is absent or
 * zero, or when NewProjectWithSpecifiedId is set. The OrderContract layout is then filled from
 * matching header keys and written back. A project number provider, built by
 * ProjectNumberProviderFactory for each save, supplies the next number and is committed only after
 * CreateNew succeeds. Callers fill Header before Save, which writes the final id back into it;
 * failures set m_error, are logged and make Save return false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using Fennotor.Common.Utils.ObjectExtensions;
using Fennotor.Import.Data.UniV3.Customers;
using Fennotor.Import.Data.UniV3.OrderContracts.Logging;
using Fennotor.Import.Data.UniV3.OrderContracts.ProjectNumberProviders;
using Fennotor.Import.Data.UniV3.OrderContracts.Utils;
using Fennotor.Interop.UniV3;
using Fennotor.Interop.UniV3.UserConnections;

namespace Fennotor.Import.Data.UniV3.OrderContracts
{
    public class UniOrderContract
    {
        private static readonly ILog Logger = LogProvider.GetCurrentClassLogger();
        private IUniClientConnection Connection;
        private string OrderContractDescription;

        public Func<IProjectNumberProvider> ProjectNumberProviderFactory { get; set; }
        public IDictionary<string, Object> Header { get; protected set; }
        public DataTable Rows { get; protected set; }
        public string m_error { get; set; }
        public int OrderContractNumber { get; set; }
        public bool NewProjectWithSpecifiedId { get; set; }

        public UniOrderContract(IUniClientConnection connection)
        {
            Connection = connection;
            // The default factory builds a provider over the connection's US object. Callers can
            // replace it before calling Save or GetProjectNumber.
            ProjectNumberProviderFactory = () => new NrSerieProjectNumberProvider(Connection.US);

            m_error = "";
            OrderContractNumber = 0;
            OrderContractDescription = "";

            Header = new MyDictionary();
        }

        private void Log(LogLevel logLevel, string message, Exception exception = null)
        {
            Logger.Log(logLevel, () => "M.I.D.U.OrderContracts - " + message, exception);
        }

        public bool Save()
        {
            // The using block disposes the provider at the end of Save, including on each early
            // return.
            using (var projectNumberProvider = ProjectNumberProviderFactory())
            {
                Log(LogLevel.Debug, "Save() OrderContracts in Import Data started");

                dynamic uf_OrderContract;
                ComUtils.CreateObject("uf_OrderContractLib.uf_OrderContract", out uf_OrderContract);
                uf_OrderContract.us = Connection.US;

                dynamic uniSync;
                ComUtils.CreateObject("uniSyncLib.uniSync", out uniSync);
                // A failed setup aborts before any project is created or any number is reserved.
                if (!uniSync.Setup(Connection.US))
                {
                    m_error = $"Could not create uniSyncLib.uniSync: {uniSync.m_error}";
                    Log(LogLevel.Error, $"Setup() on uniSyncLib.uniSync object failed: {uniSync.m_error}");
                    return false;
                }

                // A missing id key gives 0, which leads to a new project below.
                int project_id = Header.ContainsKey("id") ? Header["id"].TryTo(0) : 0;

                // With id 0, the provider supplies the number. With id 500 and the flag set,
                // project 500 is created. With id 500 and the flag clear, existing project 500 is
                // updated.
                if (project_id == 0 || NewProjectWithSpecifiedId)
                {
                    bool incrementNextIdWhenUsing = false;
                    OrderContractNumber = NewProjectWithSpecifiedId ? project_id : 0;
                    OrderContractDescription = Header.ContainsKey("name") ? Header["name"].TryTo("") : "";

                    //get next project number and reserve it
                    if (OrderContractNumber == 0)
                    {
                        var next_id = projectNumberProvider.GetProjectNo();
                        // If the provider returns 0 or less, CreateNew is called with 0 and
                        // nothing is committed.
                        if (next_id > 0)
                        {
                            OrderContractNumber = next_id;
                            incrementNextIdWhenUsing = true; //Should be incremented after the project number is used
                        }
                    }

                    Log(LogLevel.Debug, $"Calling CreateNew({OrderContractNumber}, {OrderContractDescription}) through uni uf_OrderContractLib.uf_OrderContract object");
                    if (!uf_OrderContract.CreateNew(OrderContractNumber, OrderContractDescription))
                    {
                        m_error = $"Failed to create new project: {uf_OrderContract.m_error}";
                        Log(LogLevel.Error, $"Failed CreateNew({OrderContractNumber}, {OrderContractDescription}) through uni uf_OrderContractLib.uf_OrderContract object: {uf_OrderContract.m_error}");
                        return false;
                    }
                    Log(LogLevel.Debug, $"Finished CreateNew({OrderContractNumber}, {OrderContractDescription}) through uni uf_OrderContractLib.uf_OrderContract object");

                    // Writes the used number back so that Header's id matches the created project
                    // and the field copy below carries it.
                    Header["id"] = OrderContractNumber.To<int>();

                    // Commits the reserved number only when it came from the provider and creation
                    // succeeded, so a failed CreateNew does not consume a number.
                    if (incrementNextIdWhenUsing)
                    {
                        projectNumberProvider.Commit();
                    }
                }
                else
                {
                    OrderContractNumber = project_id;
                }

                int projectno = OrderContractNumber;
                var template = Connection.US.stdlib.getlayout("OrderContract", "latdx");
                // Loads the stored record into the layout, so fields absent from Header keep their
                // current values.
                var layout = Connection.US.stdlib.GetRecords(template, "ID=" + OrderContractNumber.ToString());
                CText projectData = CText.FromTextData(template);
                CText projectTextData = CText.FromTextData(layout);

                // The database field name for data column i sits in row i + 1 of the template's
                // "db field" column; for example, i = 1 reads row 2.
                for (int i = 1; i <= projectData.ColCount; i++)
                {
                    string fieldname = GetCTextRowProperty("db field", i + 1, projectData);

                    //Only include the field, if its in the header.
                    if (Header.ContainsKey(fieldname) )
                    {
                        projectTextData[i, 1] = Header[fieldname].To<string>();
                    }
                }

                // The edited cells only reach the save call after being serialised back into the
                // layout text.
                layout = projectTextData.TextData;

                Log(LogLevel.Debug, $"Calling SaveProjectData({projectno}) through uni uf_OrderContractLib.uf_OrderContract object");
                if (!uf_OrderContract.SaveProjectData(projectno, layout, template))
                {
                    m_error = $"Failed to update contracting project data. Project No.: {projectno.ToString()}. Error: {uf_OrderContract.m_error}";
                    Log(LogLevel.Error, $"Failed SaveProjectData({projectno}) through uni uf_OrderContractLib.uf_OrderContract object: {uf_OrderContract.m_error}");
                    return false;
                }
                Log(LogLevel.Debug, $"Finished SaveProjectData({projectno}) through uni uf_OrderContractLib.uf_OrderContract object");

                Log(LogLevel.Debug, "Save() OrderContracts in Import Data finished");
            }
            return true;
        }

        /// <summary>
        /// Finds the column whose row-1 heading is colheader and returns its cell at rownumber, or
        /// "" when no such column exists.
        /// </summary>
        private string GetCTextRowProperty(string colheader, int rownumber, CText ct)
        {
            int col = 0;

            col = ct.FindCol(1, colheader, "text", 1, -1);
            if (col < 0)
                return "";
            else
                return ct[col, rownumber];
        }

        /// <summary>
        /// Reserves and commits a number immediately, without creating a project.
        /// </summary>
        public int GetProjectNumber()
        {
            var provider = ProjectNumberProviderFactory();

            var project_id = provider.GetProjectNo();
            provider.Commit();

            return project_id;
        }


        /// <summary>
        /// Returns the first cell of the first result row as a string, or "" when the query yields
        /// null or no rows.
        /// </summary>
        private string GetSql(string sql)
        {
            DataTable dt = Connection.ExecuteDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            else
                return "";
        }
    }
}
