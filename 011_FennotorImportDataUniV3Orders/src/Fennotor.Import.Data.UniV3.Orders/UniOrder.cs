/*
 * Imports orders into the Uni order register by driving its COM objects: a `UniOrder` collects
 * header values in `Header`, order lines in `Rows` or one line in `Product`, and then either
 * `Save` or `AddProduct` pushes them into a `uf_faktlib.uf_ordre` object and saves it. The
 * constructor shapes `Rows` from the article matrix layout and from the user-defined line fields,
 * so callers fill rows whose columns the order object accepts. For an existing order number, both
 * save paths lock the order with `CreateSync`, reload its stored header and then overlay the
 * caller's values. The lock is released with `ReleaseSync` once the COM save has run. Errors are
 * reported through the `bool` result and `m_error`, or through `SyncCreateFailedUniOrderException`
 * when the lock cannot be taken.
 */
using System;
using Fennotor.Interop.UniV3.UserConnections;
using System.Collections.Generic;
using Fennotor.Interop.UniV3.Layouts;
using Fennotor.Interop.UniV3;
using Fennotor.Common.Utils.ObjectExtensions;
using Fennotor.Import.Data.UniV3.Customers;
using System.Data;
using System.Linq;
using Fennotor.Import.Data.UniV3.Orders.Utils;
using Fennotor.Import.Data.UniV3.Orders.Logging;
using Fennotor.Import.Data.UniV3.Orders.OrderNumberProviders;

namespace Fennotor.Import.Data.UniV3.Orders
{
    public class UniOrder
    {
        /// <summary>
        /// Client session whose `US` value is handed to every COM object created here; it is also
        /// cast to `IInstanceConnection` for the SQL queries.
        /// </summary>
        private IUniClientConnection Connection;
        /// <summary>
        /// Supplies new order numbers in `Save` and `SuggestNewOrderNumber`; it defaults to a
        /// `ContractingOrderNumberProvider` on the same connection and can be replaced before
        /// `Save` is called.
        /// </summary>
        public IOrderNumberProvider OrderNumberProvider { get; set; }

        public IDictionary<string, object> Header { get; protected set; }
        public IDictionary<string, object> Product { get; protected set; }
        public DataTable Rows { get; protected set; }

        /// <summary>
        /// Holds the last failure message; it is set to empty only in the constructor, so a reused
        /// instance keeps an older message until a new failure overwrites it.
        /// </summary>
        public string m_error { get; set; }
        /// <summary>
        /// Filled only after a successful `Save`, from the order number the COM object reports
        /// back.
        /// </summary>
        public int OrderNumber { get; set; }
        /// <summary>
        /// Set by `AddProduct` to the tracking id used for the added line, whether that id was
        /// supplied or drawn from the series.
        /// </summary>
        public int TrackinID { get; set; }
        
        /// <summary>
        /// Copied onto the COM order object by both save paths; it defaults to true.
        /// </summary>
        public bool IsOrderDelivery { get; set; }

        private static readonly ILog Logger = LogProvider.GetCurrentClassLogger();

        /// <summary>
        /// Builds the `Rows` schema once, so rows must be added after construction. Every column is
        /// typed `object` so any value can be stored, and `DataTable.Columns.Add` throws
        /// `DuplicateNameException` if a layout name and a user-defined field name clash.
        /// </summary>
        public UniOrder(IUniClientConnection connection)
        {
            this.Connection = connection;
            m_error = "";
            OrderNumber = 0;
            IsOrderDelivery = true;
            OrderNumberProvider = new ContractingOrderNumberProvider(connection);

            Header = new MyDictionary();
            Product = new MyDictionary();
            Rows = new DataTable();
            var la = UniLayout.Load(Connection, "article_matrix", "latData", -1, -1).ToDataTable();
            // Keeps only the article matrix entries for which `TryTo<int>(1)` on
            // `RT_INCOMING_ORDER` gives a nonzero value; each kept entry's `name` becomes a
            // column.
            var validRows = from x in la.AsEnumerable()
                            where ((string)x["RT_INCOMING_ORDER"]).TryTo<int>(1) != 0
                            select x;

            var rowCols = Rows.Columns;
            foreach (var row in validRows)
            {
                rowCols.Add(row.Field<string>("name"), typeof(object));
            }

            // Adds one extra column per user-defined field registered for the `varelnordre` table,
            // after the layout columns.
            var extraColumns = (Connection as IInstanceConnection).GetList<string>(
                "SELECT Navn FROM c..userdefFields WHERE tabell = 'varelnordre'");

            foreach (var extraColumn in extraColumns)
            {
                rowCols.Add(extraColumn, typeof(object));
            }
        }
        /// <summary>
        /// Prefixes every message with a fixed tag and passes it to the class logger as a delegate.
        /// </summary>
        private void Log(LogLevel logLevel, string message, Exception exception = null)
        {
            Logger.Log(logLevel, () => $"M.I.D.U.Order - {message}", exception);
        }
        /// <summary>
        /// Writes the whole order in one COM save. An order number above zero in `Header` means the
        /// stored order is updated; otherwise a new number is chosen. Returns false if the order
        /// object cannot be created, if its `Setup` or `Save` fails, or if the saved order number
        /// cannot be parsed. It throws when the order lock cannot be taken.
        /// </summary>
        public bool Save()
        {
            Log(LogLevel.Debug, "Save() Order in Import Data started");
            dynamic us;
            // The sync object takes and releases the per-order lock; its creation result is not
            // checked, unlike the order object's below.
            ComUtils.CreateObject("uf_SyncUserLib.uf_SyncUser", out us);
            us.us = Connection.US;

            dynamic orderObj;
            if (!ComUtils.CreateObject("uf_faktlib.uf_ordre", out orderObj))
            {
                return false;
            }

            dynamic userDeflib;
            ComUtils.CreateObject("uf_userDefFieldslib.userDefFields", out userDeflib);
            userDeflib.us = Connection.US;
            Log(LogLevel.Debug, "Calling mapUserLayout() from uf_userDefFieldslib.userDefFields object");
            // The mapped user-defined header layout is parsed into `table`, whose column 2 later
            // supplies the database field names of the user fields.
            string layout = (string)userDeflib.mapUserLayout("",
                userDeflib.getuserDeflayout("ordrereg", "latdx"));
            Log(LogLevel.Debug, "Finished mapUserLayout() from uf_userDefFieldslib.userDefFields object");
            var table = CText.FromTextData(layout, false, 6, 7).ToDataTable();

            Log(LogLevel.Debug, "Calling Setup() from uf_faktlib.uf_ordre object");
            // `Setup` must succeed with the session before the layouts, `Clear` and the mode flags
            // are applied to the order object.
            if ((bool)!orderObj.Setup(Connection.US))
            {
                Log(LogLevel.Error, $"Failed Setup() from uf_faktlib.uf_ordre object: {orderObj.m_error}");
                return false;
            }
            Log(LogLevel.Debug, "Finish Setup() from uf_faktlib.uf_ordre object");

            Log(LogLevel.Debug, "Calling getUserDeflayout(ordrereg, latdx) from uf_userDefFieldslib.userDefFields object");
            orderObj.userFieldsinDx = userDeflib.getuserDeflayout("ordrereg", "latdx");
            Log(LogLevel.Debug, "Finish getUserDeflayout(ordrereg, latdx) from uf_userDefFieldslib.userDefFields object");

            Log(LogLevel.Debug, "Calling getUserDeflayout(ordrereg, latlist from uf_userDefFieldslib.userDefFields object");
            orderObj.Userlay = userDeflib.getuserDeflayout("ordrereg", "latlist");
            Log(LogLevel.Debug, "Finish getUserDeflayout(ordrereg, latlist from uf_userDefFieldslib.userDefFields object");

            // Puts the object into edit mode with row adding on and its own transaction off, so
            // each `AddRow` and `SetValue` below builds up one save.
            orderObj.Clear();
            orderObj.EditMode = true;
            orderObj.UseTransaction = false;
            orderObj.AddRowMode = true;
            orderObj.IsOrderDelivery = IsOrderDelivery;

            // A missing or nonpositive `ordrenr` sends control to the new-order branch.
            int orderno = Header.ContainsKey("ordrenr") ? Header["ordrenr"].TryTo<int>() : 0;
            if(orderno > 0)
            {
                dynamic faktObj;
                ComUtils.CreateObject("uf_FaktRegLib.uf_FaktReg", out faktObj);
                faktObj.us = Connection.US;

                
                Log(LogLevel.Debug, $"Calling CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");
                // The lock is taken before the stored header is read, so the values copied back
                // reflect the locked order.
                if ((bool)!us.CreateSync(orderno, "ordre"))
                {
                    Log(LogLevel.Error, $"Failed CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");
                    throw new SyncCreateFailedUniOrderException(orderno);
                }
                Log(LogLevel.Debug, $"Finished CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");

                Log(LogLevel.Debug, $"Calling Load_InvoiceHeader() through uf_FaktRegLib.uf_FaktReg object");
                CText data = CText.FromTextData((string)faktObj.Load_InvoiceHeader("ordre", orderno), false, 6, 7);
                Log(LogLevel.Debug, $"Finish Load_InvoiceHeader() through uf_FaktRegLib.uf_FaktReg object");

                var headers = UniLayout.Load(Connection, "OrdreReg", "latDx", -1, -1).ToDataTable();
                // `j` is shared by both queries, and each `ToList` runs at once, so numbering
                // continues across them. With 3 standard header fields and 2 user fields, `convs`
                // gets rows 1 to 3 and `fields` rows 4 and 5, and the value for the first user
                // field is read from `data[4, 1]`.
                int j = 0;

                var convs = (from x in headers.AsEnumerable()
                             select new { RowNumber = ++j, DBField = x.Field<string>("db field") }).ToList();
                var fields = (from x in table.AsEnumerable()
                              select new { RowNumber = ++j, DBField = x.Field<string>(2) }).ToList();

                // The stored header is replayed field by field into the order object, so values
                // the caller does not supply keep their saved contents.
                foreach (var header in convs)
                {
                    orderObj.SetHeadValue(header.DBField, data[header.RowNumber, 1]);
                }
                foreach (var header in fields)
                {
                    orderObj.SetHeadValue(header.DBField, data[header.RowNumber, 1]);
                }
            }
            else
            {
                // A new number is only requested when `dim1` is present; the provider reads
                // `Header` itself, and a null answer becomes 0.
                if (Header.ContainsKey("dim1"))
                {
                    var projno = Header["dim1"].To<int>();
                    orderno = OrderNumberProvider.GetOrderNo(Header).GetValueOrDefault();
                }
                else
                {
                    orderno = -1;
                }

                // A nonpositive number is stored as null, and the overlay loop below skips nulls,
                // so the order object keeps its own `ordrenr` in that case.
                Header["ordrenr"] = orderno > 0 ? orderno : (object)null;
            }

            // Caller values are applied after the reloaded header, so they win over stored values;
            // null entries are skipped.
            foreach (var os in Header)
            {
                if (os.Value != null)
                {
                    orderObj.SetHeadValue(os.Key, os.Value);
                }
            }

            var rows = from x in Rows.AsEnumerable()
                       select x;

            var extraColumns = (Connection as IInstanceConnection).GetList<string>(
                "SELECT Navn FROM c..userdefFields WHERE tabell = 'varelnordre'");

            // Each `DataRow` becomes one order line; `DBNull` cells are skipped, so only filled
            // columns are sent to `SetValue`.
            foreach (var row in rows)
            {
                orderObj.AddRow();

                foreach (DataColumn col in Rows.Columns)
                {
                    var value = row[col];
                    if (value != DBNull.Value)
                    {
                        orderObj.SetValue(col.ColumnName, value);
                    }
                }
            }

            Log(LogLevel.Debug, "Calling Save() through uni uf_faktlib.uf_ordre object");
            var Saved = orderObj.Save();
            if (!Saved)
            {
                m_error = orderObj.m_error;
                Log(LogLevel.Error, $"Failed Save() through uni uf_faktlib.uf_ordre object: {m_error}");
            }
            Log(LogLevel.Debug, "Finished Save() through uni uf_faktlib.uf_ordre object");

            // Runs whether or not the save succeeded, and in the new-order branch as well, with
            // the number chosen there.
            Log(LogLevel.Debug, $"Calling ReleaseSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");
            us.ReleaseSync(orderno, "ordre");
            Log(LogLevel.Debug, $"Finished ReleaseSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");

            if (!Saved)
            {
                return false;
            }

            Log(LogLevel.Debug, $"Calling GetHeadValue(ordernr) from uf_faktlib.uf_ordre object and attempting to parse it to integer");
            int orderNrInt;
            // The saved object is the source of the final order number, which also covers numbers
            // the order object assigned itself.
            if (int.TryParse((string)orderObj.GetHeadValue("ordrenr"), out orderNrInt))
            {
                OrderNumber = orderNrInt;
            }
            else
            {
                m_error = "Failed convert ordernr string to ordernr int ";
                Log(LogLevel.Error, $"Failed GetHeadValue(ordernr) from uf_faktlib.uf_ordre object. Could not parse result from objekt {orderNrInt}");
                return false;
            }
            Log(LogLevel.Debug, $"Finished GetHeadValue(ordernr) from uf_faktlib.uf_ordre object and got {OrderNumber} as ordernr");

            Log(LogLevel.Debug, "Save() Order in Import Data finished");
            return Saved;
        }

        /// <summary>
        /// Appends the single line in `Product` to an existing order. `Header` must hold an
        /// `ordrenr` above zero, otherwise `m_error` is set and false is returned before any lock
        /// is taken. The header is reloaded and overlaid as in `Save`; the line gets a tracking id
        /// and, when `antall` is given, a pick selection. `Rows` is not used on this path.
        /// </summary>
        public bool AddProduct()
        {
            Log(LogLevel.Debug, "AddProduct() Order in Import Data started");

            dynamic us;
            ComUtils.CreateObject("uf_SyncUserLib.uf_SyncUser", out us);
            us.us = Connection.US;

            dynamic orderObj;
            if (!ComUtils.CreateObject("uf_faktlib.uf_ordre", out orderObj))
            {
                return false;
            }

            dynamic userDeflib;
            ComUtils.CreateObject("uf_userDefFieldslib.userDefFields", out userDeflib);
            userDeflib.us = Connection.US;

            dynamic uniSync;
            // `uniSync` hands out numbers from the `Ordre_Tracking` series and must pass `Setup`
            // before anything else is done here.
            ComUtils.CreateObject("uniSyncLib.uniSync", out uniSync);


            Log(LogLevel.Debug, "Calling Setup() through uniSyncLib.uniSync object");
            if ((bool)!uniSync.Setup(Connection.US))
            {
                Log(LogLevel.Error, "Failed Setup() through uniSyncLib.uniSync object");
                return false;
            }
            Log(LogLevel.Debug, "Finish Setup() through uniSyncLib.uniSync object");

            dynamic faktObj;
            // The pick-details object builds the `pick_details` value for the added line.
            ComUtils.CreateObject("uStockPickerlib.cPickDetails", out faktObj);

            Log(LogLevel.Debug, "Calling mapUserLayout() through uf_userDefFieldslib.userDefFields object");
            var layout = (string)userDeflib.mapUserLayout("",
                userDeflib.getuserDeflayout("ordrereg", "latdx"));
            Log(LogLevel.Debug, "Finish mapUserLayout() through uf_userDefFieldslib.userDefFields object");
            var table = CText.FromTextData(layout, false, 6, 7).ToDataTable();

            Log(LogLevel.Debug, "Calling Setup() from uf_faktlib.uf_ordre object");
            if ((bool)!orderObj.Setup(Connection.US))
            {
                m_error = orderObj.m_error;
                Log(LogLevel.Error, "Failed Setup() from uf_faktlib.uf_ordre object: " + m_error);
                return false;
            }
            Log(LogLevel.Debug, "Finish Setup() from uf_faktlib.uf_ordre object");

            Log(LogLevel.Debug, "Calling getUserDeflayout(ordrereg, latdx) from uf_userDefFieldslib.userDefFields object");
            orderObj.userFieldsinDx = userDeflib.getuserDeflayout("ordrereg", "latdx");
            Log(LogLevel.Debug, "Finish getUserDeflayout(ordrereg, latdx) from uf_userDefFieldslib.userDefFields object");

            Log(LogLevel.Debug, "Calling getUserDeflayout(ordrereg, latlist from uf_userDefFieldslib.userDefFields object");
            orderObj.Userlay = userDeflib.getuserDeflayout("ordrereg", "latlist");
            Log(LogLevel.Debug, "Finish getUserDeflayout(ordrereg, latlist from uf_userDefFieldslib.userDefFields object");

            orderObj.Clear();
            orderObj.EditMode = true;
            orderObj.UseTransaction = false;
            orderObj.AddRowMode = true;
            orderObj.IsOrderDelivery = IsOrderDelivery;

            // `TryTo<int>` gives 0 for a missing number, so both a missing and a nonpositive
            // `ordrenr` stop here.
            int orderno = Header.ContainsKey("ordrenr") ? Header["ordrenr"].TryTo<int>() : 0;
            if (orderno <= 0)
            {
                m_error = "Missing OrderNr!";
                return false;
            }

            dynamic faktObj3;
            ComUtils.CreateObject("uf_FaktRegLib.uf_FaktReg", out faktObj3);
            faktObj3.us = Connection.US;

            Log(LogLevel.Debug, $"Calling CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");
            if ((bool)!us.CreateSync(orderno, "ordre"))
            {
                Log(LogLevel.Error, $"Failed CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");
                throw new SyncCreateFailedUniOrderException(orderno);
            }
            Log(LogLevel.Debug, $"Finished CreateSync({orderno}, order) through uf_SyncUserLib.uf_SyncUser object");

            Log(LogLevel.Debug, $"Calling Load_InvoiceHeader() through uf_FaktRegLib.uf_FaktReg object");
            CText data = CText.FromTextData((string)faktObj3.Load_InvoiceHeader("ordre", orderno), false, 6, 7);
            Log(LogLevel.Debug, $"Finish Load_InvoiceHeader() through uf_FaktRegLib.uf_FaktReg object");

            var headers = UniLayout.Load(Connection, "OrdreReg", "latDx", -1, -1).ToDataTable();
            // The same shared counter as in `Save`: user fields are read from the rows after the
            // standard header rows of the loaded header text.
            int j = 0;

            var convs = (from x in headers.AsEnumerable()
                         select new { RowNumber = ++j, DBField = x.Field<string>("db field") }).ToList();
            var fields = (from x in table.AsEnumerable()
                          select new { RowNumber = ++j, DBField = x.Field<string>(2) }).ToList();

            foreach (var header in convs)
            {
                orderObj.SetHeadValue(header.DBField, data[header.RowNumber, 1]);
            }
            foreach (var header in fields)
            {
                orderObj.SetHeadValue(header.DBField, data[header.RowNumber, 1]);
            }

            foreach (var os in Header)
            {
                if (os.Value != null)
                {
                    orderObj.SetHeadValue(os.Key, os.Value);
                }
            }

            var extraColumns = (Connection as IInstanceConnection).GetList<string>(
                "SELECT Navn FROM c..userdefFields WHERE tabell = 'varelnordre'");

            // A supplied positive `trackingid` is kept; otherwise the next number in the series is
            // drawn and the series released with `true`. If no positive id is obtained, the order
            // lock is released before returning false.
            var trackinid = Product.ContainsKey("trackingid") ? Product["trackingid"].TryTo<int>() : 0;
            if (trackinid <= 0)
            {
                Log(LogLevel.Debug, "Calling GetSerie(Ordre_Tracking) through uniSyncLib.uniSync object");
                trackinid = uniSync.GetSerie("Ordre_Tracking");
                Log(LogLevel.Debug, "Finish GetSerie(Ordre_Tracking) through uniSyncLib.uniSync object");
                if (trackinid > 0)
                {
                    Log(LogLevel.Debug, "Calling Release(true, Ordre_Tracking) through uniSyncLib.uniSync object");
                    uniSync.Release(true, "Ordre_Tracking");
                    Log(LogLevel.Debug, "Finish Release(true, Ordre_Tracking) through uniSyncLib.uniSync object");
                }
                else
                {
                    m_error = "Failed get TrackingID";

                    Log(LogLevel.Error, "Failed getting TrackingID");
                    us.ReleaseSync(orderno, "ordre");
                    return false;
                }

                // Writing the id back into `Product` makes the `SetValue` loop below store it on
                // the new line.
                Product["trackingid"] = trackinid > 0 ? trackinid : (object)null;
            }

            // `lager` is read as an int (0 if absent) and removed, so it is not sent as a line
            // column; it is used only as the second argument of `AddSelection`.
            var _lager = Product.ContainsKey("lager") ? Product["lager"].TryTo<int>() : 0;
            if (Product.ContainsKey("lager"))
            {
                Product.Remove("lager");
            }

            Log(LogLevel.Debug, "Calling AddRow() through uf_faktlib.uf_ordre object");
            orderObj.AddRow();
            Log(LogLevel.Debug, "Finish AddRow() through uf_faktlib.uf_ordre object");

            Log(LogLevel.Debug, "Calling series of SetValue() through uf_faktlib.uf_ordre object");
            foreach (var os in Product)
            {
                if (os.Value != null)
                {
                    orderObj.SetValue(os.Key, os.Value);
                }
            }
            Log(LogLevel.Debug, "Finished series of SetValue() through uf_faktlib.uf_ordre object");

            var varenr = Product.ContainsKey("varenr") ? Product["varenr"].ToString() : "";
            // A pick selection is built only when a quantity is given. An empty `pick_details`
            // starts a new selection for the article with `RequestTotal` set to the quantity, and
            // a non-empty value is loaded as the object's `datablob`, so `AddSelection` extends
            // the existing selection.
            if (Product.ContainsKey("antall"))
            {
                var serialnumbers = (string)orderObj.GetValue("pick_details");
                if (serialnumbers == "")
                {
                    faktObj.Clear();
                    faktObj.article = varenr;
                    int lot;
                    Int32.TryParse(serialnumbers, out lot);
                    faktObj.pickid = lot;
                    faktObj.RequestTotal = Product["antall"].TryTo<float>();
                }
                else
                {
                    faktObj.datablob = serialnumbers;
                }

                faktObj.AddSelection(Product["antall"].TryTo<float>(), _lager);
                // The updated blob replaces the line's `pick_details` after the quantity and
                // `lager` have been added.
                orderObj.SetValue("pick_details", faktObj.datablob);
            }

            Log(LogLevel.Debug, "Calling Save() through uf_faktlib.uf_ordre object");
            bool saved = orderObj.Save();
            Log(LogLevel.Debug, "Finish Save() through uf_faktlib.uf_ordre object");
            if (!saved)
            {
                m_error = orderObj.m_error;

                Log(LogLevel.Error, "Failed Save() through uf_faktlib.uf_ordre object: " + m_error);
            }

            Log(LogLevel.Debug, $"Calling ReleaseSync({orderno}, ordre) through uf_SyncUserLib.uf_SyncUser object");
            // The lock is released after the save attempt whatever its result, and `TrackinID` is
            // recorded even when the save failed.
            us.ReleaseSync(orderno, "ordre");
            Log(LogLevel.Debug, $"Finish ReleaseSync({orderno}, ordre) through uf_SyncUserLib.uf_SyncUser object");
            TrackinID = trackinid;

            Log(LogLevel.Debug, "Save() Order in Import Data finished");
            return saved;
        }

        /// <summary>
        /// Asks the provider for a number based on the current `Header` contents; a null answer is
        /// returned as 0.
        /// </summary>
        public int SuggestNewOrderNumber(int ProjectNumber)
        {
            return OrderNumberProvider.GetOrderNo(Header).GetValueOrDefault();
        }

        /// <summary>
        /// Runs the query and returns the first cell of the first row as text, or an empty string
        /// when no table or no rows come back.
        /// </summary>
        private string GetSql(string sql)
        {
            var dt = (Connection as IInstanceConnection).ExecuteDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return "";
        }
    }
}
