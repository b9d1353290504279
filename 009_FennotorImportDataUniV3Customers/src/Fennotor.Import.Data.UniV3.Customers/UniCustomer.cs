/*
 * Imports one customer's data through a late-bound COM customer object plus direct table writes,
 * taking its input from five key/value dictionaries the caller fills. Save must run first: it
 * finds or creates the account, updates its name, MVANr and Kommentar, and writes the account
 * number back into Header["kontonr"]. SaveAddress, SaveMail, SavePhone and SaveContact each read
 * that kontonr, require the customer to exist and then write rows through
 * Connection.InsertOrUpdate. The first three use the customer's name id as NameLink, while
 * SaveContact writes contact, name, email and phone rows keyed by the contact's own name id. The
 * COM object is created and set up once, in the constructor, and is shared by every save method.
 */
using Fennotor.Common.Utils.ObjectExtensions;
using Fennotor.Common.Utils;
using Fennotor.Import.Data.UniV3.Customers;
using Fennotor.Import.Data.UniV3.Customers.Logging;
using Fennotor.Import.Data.UniV3.Customers.Utils;
using Fennotor.Interop.UniV3.UserConnections;
using System;
using System.Collections.Generic;

namespace Fennotor.Import.Data.UniV3.Customers
{
    /// <summary>
    /// Holds one customer's import data and one COM object for one connection, so the dictionaries
    /// should be filled before any save method is called.
    /// </summary>
    public class UniCustomer
    {
        /// <summary>
        /// Supplies US for COM setup and raw SQL, plus the InsertOrUpdate and GetSQL helpers used
        /// by the detail saves.
        /// </summary>
        private IUniClientConnection Connection;

        /// <summary>
        /// Codes written to the phonetype column of c..c_phone by SaveContact, and used there to
        /// find a contact's existing row of each kind.
        /// </summary>
        public enum PhoneType
        {
            Phone = 150101,
            Mobile = 150102,
            Fax = 150103
        }

        private static readonly Logging.ILog Logger = Logging.LogProvider.GetCurrentClassLogger();

        /// <summary>
        /// Input dictionaries keyed by lowercase field names. Each save copies only the keys
        /// present into the column set it passes on. Save also writes kontonr back into Header.
        /// </summary>
        public IDictionary<string, object> Header { get; protected set; }
        public IDictionary<string, object> Address { get; protected set; }
        public IDictionary<string, object> Mail { get; protected set; }
        public IDictionary<string, object> Phone { get; protected set; }
        public IDictionary<string, object> Contact { get; protected set; }

        public string m_error { get; set; }
        /// <summary>
        /// An empty value means CreateNew runs without NumberSerie being assigned on the COM
        /// object.
        /// </summary>
        private string _numberSerie = "";
        public string NumberSerie { get { return _numberSerie; } set { _numberSerie = value; } }

        /// <summary>
        /// Late-bound COM customer object. Because it is dynamic, Setup, DoesExist, CreateNew and
        /// GetNameid are resolved at run time, so a signature mismatch appears only as a runtime
        /// binder exception.
        /// </summary>
        private dynamic oCustomerUO;

        /// <summary>
        /// Init runs here, so construction throws UniCustomerException if the COM object cannot be
        /// created or set up.
        /// </summary>
        public UniCustomer(IUniClientConnection connection)
        {
            Connection = connection;
            m_error = "";
            Header = new HeaderDictionary();
            Address = new HeaderDictionary();
            Mail = new HeaderDictionary();
            Phone = new HeaderDictionary();
            Contact = new HeaderDictionary();
            Init();
        }

        /// <summary>
        /// The prefixed message is passed as a lambda, so the logger decides whether it gets
        /// formatted at all.
        /// </summary>
        private void Log(Logging.LogLevel logLevel, string message, Exception exception = null)
        {
            Logger.Log(logLevel, () => $"M.I.D.U.Customers - {message}", exception);
        }

        private void Init()
        {
            // The null check limits creation and setup to at most once per instance.
            if (oCustomerUO == null)
            {
                object oCreated;
                if (!ComUtils.CreateObject("uf_KundeLevLib.uf_Kunde", out oCreated))
                {
                    throw new UniCustomerException("Failed to get object of uf_KundeLevLib.uf_Kunde");
                }
                oCustomerUO = oCreated;
                Log(LogLevel.Debug, $"Calling Setup() through uf_KundeLevLib.uf_Kunde object");
                // Setup receives "kunde" and Connection.US. A false result throws, leaving
                // oCustomerUO assigned but not set up.
                if (!oCustomerUO.Setup("kunde", Connection.US))
                {
                    Log(LogLevel.Error, $"Failed Setup() through uf_KundeLevLib.uf_Kunde object");
                    throw new UniCustomerException("Failed to Setup() uf_KundeLevLib.uf_Kunde");
                }
                Log(LogLevel.Debug, $"Finish Setup() through uf_KundeLevLib.uf_Kunde object");
            }
        }

        /// <summary>
        /// Returns the account number: the given kontonr when DoesExist finds it, otherwise the
        /// number CreateNew returns. Example: kontonr absent or 0 goes to CreateNew; kontonr 1234
        /// that exists gets its name id from GetNameid(1234) and its name updated by SQL; kontonr
        /// -5 throws.
        /// </summary>
        public int Save()
        {
            Log(LogLevel.Debug, $"Save() Customer in Import Data started");
            int iKontoNr;
            int iNameLink = 0;
            bool bInsert = false;

            // A missing key yields 0, which selects the insert path.
            int iExistingKontoNr = (Header.ContainsKey("kontonr")) ? Header["kontonr"].TryTo(0) : 0;

            if (iExistingKontoNr < 0)
            {
                throw new UniCustomerException("Missing Kontonr!");
            }

            if (iExistingKontoNr == 0)
            {
                bInsert = true;
            }
            else
            {
                Log(LogLevel.Debug, $"Calling DoesExist({iExistingKontoNr}) through uf_KundeLevLib.uf_Kunde object");
                // A positive number unknown to the COM object is created rather than rejected. The
                // requested number is not passed to CreateNew, so the returned account number is
                // the one that counts.
                if (!oCustomerUO.DoesExist(iExistingKontoNr))
                {
                    bInsert = true;
                }
                Log(LogLevel.Debug, $"Finish DoesExist({iExistingKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            }

            if (bInsert)
            {
                // The COM object's number series is set only when a non-empty one was given.
                if (_numberSerie != "")
                {
                    oCustomerUO.NumberSerie = _numberSerie;
                }
                string sName = (Header.ContainsKey("name")) ? Header["name"].ToString() : "";

                Log(LogLevel.Debug, $"Calling CreateNew() through uf_KundeLevLib.uf_Kunde object");
                // CreateNew receives the name (empty when absent) and returns the new account
                // number, filling iNameLink through the out parameter.
                iKontoNr = oCustomerUO.CreateNew(sName, out iNameLink);
                Log(LogLevel.Debug, $"Finish CreateNew() through uf_KundeLevLib.uf_Kunde object");
            }
            else
            {
                iKontoNr = iExistingKontoNr;
                Log(LogLevel.Debug, $"Calling GetNameId() through uf_KundeLevLib.uf_Kunde object");
                iNameLink = oCustomerUO.GetNameid(iKontoNr);
                Log(LogLevel.Debug, $"Finish GetNameId() through uf_KundeLevLib.uf_Kunde object");
            }

            // Only existing customers get the SQL name update, since CreateNew already received
            // the name. The name is trimmed, cut to 50 characters and quote-doubled before going
            // into the statement text.
            if (Header.ContainsKey("name") && !bInsert)
            {
                string sName = (Header.ContainsKey("name")) ? Header["name"].ToString().Trim() : "";
                sName = FixSql(CheckAndFixMaxLength(sName, 50));
                // The result of execute is cast to bool; false throws with the text of db.m_error.
                if (!(bool)Connection.US.db.execute($"Update c..c_Name set Name='{sName}' where ID = {iNameLink}"))
                {
                    string sError = Connection.US.db.m_error;

                    throw new UniCustomerException($"Failed to change name for customer: {sName}. Us m_error= {sError}");
                }
            }

            // Builds a SET list from whichever of mvanr and kommentar are present. With both, it
            // becomes " MVANr = 'x' , Kommentar = 'y' ", and with neither no update runs.
            // Kommentar is quote-doubled but not length-limited.
            string strSql = "";
            if (Header.ContainsKey("mvanr"))
            {
                strSql += $" MVANr = '{FixSql(CheckAndFixMaxLength(Header["mvanr"].ToString().Trim(), 20))}' ";
            }
            if (Header.ContainsKey("kommentar"))
            {
                strSql += (strSql != "" ? "," : "") + $" Kommentar = '{FixSql(Header["kommentar"].ToString().Trim())}' ";
            }
            if (strSql != "")
            {
                var oResult = Connection.US.db.execute($"Update c..DEBITOR set {strSql} where KontoNr = {iKontoNr}");
                if (!oResult)
                {
                    string sError = Connection.US.db.m_error;

                    throw new UniCustomerException($"Failed save customer: {iKontoNr}. Us m_error= {sError}");
                }
            }

            if (bInsert)
            {
                // The new number is written back so the detail saves, which reject kontonr of 0 or
                // less, can run after an insert.
                Header["kontonr"] = iKontoNr;
            }
            Log(LogLevel.Debug, $"Save() Customers in Import Data finished");

            return iKontoNr;
        }

        /// <summary>
        /// Writes one c..c_Address row tied to the customer's name id and returns InsertOrUpdate's
        /// result unchanged. Needs a positive kontonr that DoesExist accepts, so Save must come
        /// first for new customers.
        /// </summary>
        public int SaveAddress()
        {
            Log(LogLevel.Debug, $"SaveAddress() in Import Data started");
            int iKontoNr = 0;
            int iNameLink = 0;

            iKontoNr = (Header.ContainsKey("kontonr")) ? Header["kontonr"].TryTo(0) : 0;
            if (iKontoNr <= 0)
            {
                throw new UniCustomerException("Missing Kontonr!");
            }

            Log(LogLevel.Debug, $"Calling DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            if (!oCustomerUO.DoesExist(iKontoNr))
            {
                Log(LogLevel.Error, $"Failed DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
                throw new UniCustomerException($"Customer {iKontoNr} not exist!");
            }
            Log(LogLevel.Debug, $"Finish DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");

            Log(LogLevel.Debug, $"Calling GetNameId({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            iNameLink = oCustomerUO.GetNameid(iKontoNr);
            Log(LogLevel.Debug, $"Finish GetNameId({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");

            // No id key gives -1; otherwise TryTo is called with 0 as its default. This value goes
            // to InsertOrUpdate for the ID column, and dictPK adds NameLink alongside the data.
            var iID = Address.ContainsKey("id") ? Address["id"].TryTo(0) : -1;
            Dictionary<string, object> dictPK = new Dictionary<string, object>() {
                { "NameLink", iNameLink }
            };
            Dictionary<string, object> dictAddress = new Dictionary<string, object>();
            // Text fields go through CheckAndFixMaxLength with their limits, for example Left(60)
            // for a 75-character address. mail and delivery are copied as their original objects,
            // not as strings.
            if (Address.ContainsKey("address"))
            {
                dictAddress["address"] = CheckAndFixMaxLength(Address["address"].ToString(), 60);
            }
            if (Address.ContainsKey("address2"))
            {
                dictAddress["address2"] = CheckAndFixMaxLength(Address["address2"].ToString(), 60);
            }
            if (Address.ContainsKey("city"))
            {
                dictAddress["city"] = CheckAndFixMaxLength(Address["city"].ToString(), 50);
            }
            if (Address.ContainsKey("country"))
            {
                dictAddress["country"] = CheckAndFixMaxLength(Address["country"].ToString(), 50);
            }
            if (Address.ContainsKey("description"))
            {
                dictAddress["description"] = CheckAndFixMaxLength(Address["description"].ToString(), 60);
            }
            if (Address.ContainsKey("postal_code"))
            {
                dictAddress["postal_code"] = CheckAndFixMaxLength(Address["postal_code"].ToString(), 10);
            }
            if (Address.ContainsKey("phone"))
            {
                dictAddress["phone"] = CheckAndFixMaxLength(Address["phone"].ToString(), 15);
            }
            if (Address.ContainsKey("country_code"))
            {
                dictAddress["country_code"] = CheckAndFixMaxLength(Address["country_code"].ToString(), 10);
            }
            if (Address.ContainsKey("mail"))
            {
                dictAddress["mail"] = Address["mail"];
            }
            if (Address.ContainsKey("delivery"))
            {
                dictAddress["delivery"] = Address["delivery"];
            }

            Log(LogLevel.Debug, $"SaveAddress() in Import Data finished");
            return Connection.InsertOrUpdate("c..c_Address", "ID", iID, dictAddress, dictPK);
        }

        /// <summary>
        /// Same flow as SaveAddress, but for one c..c_email row: it checks kontonr and existence,
        /// fetches the name id, then writes mailadr (cut to 80), description (cut to 50) and
        /// standard. It skips the debug logging around the COM calls.
        /// </summary>
        public int SaveMail()
        {
            Log(LogLevel.Debug, $"SaveMail() in Import Data started");
            int iKontoNr = 0;
            int iNameLink = 0;

            iKontoNr = (Header.ContainsKey("kontonr")) ? Header["kontonr"].TryTo(0) : 0;
            if (iKontoNr <= 0)
            {
                throw new UniCustomerException("Missing Kontonr!");
            }

            if (!oCustomerUO.DoesExist(iKontoNr))
            {
                throw new UniCustomerException($"Customer {iKontoNr} not exist!");
            }
            iNameLink = oCustomerUO.GetNameid(iKontoNr);

            // -1 when no id key is present.
            var iID = Mail.ContainsKey("id") ? Mail["id"].TryTo(0) : -1;
            Dictionary<string, object> dictPK = new Dictionary<string, object>() {
                { "NameLink", iNameLink }
            };
            Dictionary<string, object> dictAddress = new Dictionary<string, object>();
            if (Mail.ContainsKey("mailadr"))
            {
                dictAddress["mailadr"] = CheckAndFixMaxLength(Mail["mailadr"].ToString(), 80);
            }
            if (Mail.ContainsKey("description"))
            {
                dictAddress["description"] = CheckAndFixMaxLength(Mail["description"].ToString(), 50);
            }

            if (Mail.ContainsKey("standard"))
            {
                dictAddress["standard"] = Mail["standard"];
            }

            Log(LogLevel.Debug, $"SaveAddress() in Import Data finished");
            return Connection.InsertOrUpdate("c..c_email", "ID", iID, dictAddress, dictPK);
        }

        /// <summary>
        /// Same flow for one c..c_phone row tied to the customer's name id. phone is cut to 20
        /// characters, while phonetype, standard and status pass through unchanged.
        /// </summary>
        public int SavePhone()
        {
            Log(LogLevel.Debug, $"SavePhone() in Import Data started");
            int iKontoNr = 0;
            int iNameLink = 0;

            iKontoNr = (Header.ContainsKey("kontonr")) ? Header["kontonr"].TryTo(0) : 0;
            if (iKontoNr <= 0)
            {
                throw new UniCustomerException("Missing Kontonr!");
            }

            Log(LogLevel.Debug, $"Calling DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            if (!oCustomerUO.DoesExist(iKontoNr))
            {
                Log(LogLevel.Error, $"Failed DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
                throw new UniCustomerException($"Customer {iKontoNr} not exist!");
            }
            Log(LogLevel.Debug, $"Finish DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");

            Log(LogLevel.Debug, $"Calling GetNameId({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            iNameLink = oCustomerUO.GetNameid(iKontoNr);
            Log(LogLevel.Debug, $"Finish GetNameId({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");

            var iID = Phone.ContainsKey("id") ? Phone["id"].TryTo(0) : -1;
            Dictionary<string, object> dictPK = new Dictionary<string, object>() {
                { "NameLink", iNameLink }
            };
            Dictionary<string, object> dictAddress = new Dictionary<string, object>();
            if (Phone.ContainsKey("phone"))
            {
                dictAddress["phone"] = CheckAndFixMaxLength(Phone["phone"].ToString(), 20);
            }
            if (Phone.ContainsKey("phonetype"))
            {
                dictAddress["phonetype"] = Phone["phonetype"];
            }

            if (Phone.ContainsKey("standard"))
            {
                dictAddress["standard"] = Phone["standard"];
            }
            if (Phone.ContainsKey("status"))
            {
                dictAddress["status"] = Phone["status"];
            }

            Log(LogLevel.Debug, $"SavePhone() in Import Data finished");
            return Connection.InsertOrUpdate("c..c_phone", "ID", iID, dictAddress, dictPK);
        }

        /// <summary>
        /// Saves a contact person tied to the customer through FK_ID = kontonr. It then writes the
        /// contact's c..c_Name, c..c_email and c..c_phone rows, keyed by the contact's own name id
        /// rather than the customer's. Returns the contact row id, and each failed write throws.
        /// </summary>
        public int SaveContact()
        {
            Log(LogLevel.Debug, $"SaveContact() in Import Data started");
            int iKontoNr = 0;
            int iNameLink = 0;
            string sName = "";

            iKontoNr = (Header.ContainsKey("kontonr")) ? Header["kontonr"].TryTo(0) : 0;
            if (iKontoNr <= 0)
            {
                throw new UniCustomerException("Missing Kontonr!");
            }

            Log(LogLevel.Debug, $"Calling DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
            if (!oCustomerUO.DoesExist(iKontoNr))
            {
                Log(LogLevel.Error, $"Failed DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");
                throw new UniCustomerException($"Customer {iKontoNr} not exist!");
            }
            Log(LogLevel.Debug, $"Finish DoesExist({iKontoNr}) through uf_KundeLevLib.uf_Kunde object");

            var iID = Contact.ContainsKey("id") ? Contact["id"].TryTo(0) : -1;
            // An id of 0 or less, including the -1 for a missing key, marks a new contact.
            bool bNewContact = iID <= 0;

            if (iID <= 0)
            {
                // A new contact draws its name id from the number series kept in c..NrSerie.
                UniV3NumberSeries objUniV3NumberSeries = new UniV3NumberSeries(Connection, "c..NrSerie", 3, 8, 4);
                iNameLink = objUniV3NumberSeries.GetNext();
            }
            else
            {
                // An existing contact reuses the NameLink stored on its c..c_Contacts row, found
                // by ID.
                iNameLink = Connection.GetSQL<int>("SELECT TOP 1 NameLink FROM c..c_Contacts WHERE ID = @1", new object[] { iID });
            }
            // A negative name id from either source stops the method before any write.
            if (iNameLink < 0)
            {
                throw new UniCustomerException("Failed get contact nameid!");
            }

            Dictionary<string, object> dictPK = new Dictionary<string, object>() {
                { "NameLink", iNameLink }
            };
            Dictionary<string, object> dictData = new Dictionary<string, object>();
            // FK_Type 0 and FK_ID link the contact row to the customer account.
            dictData["FK_Type"] = 0;
            dictData["FK_ID"] = iKontoNr;

            // Each present field is cut to its column limit. sName stays empty when no name key is
            // given, and it is reused for the c..c_Name row and in error texts.
            if (Contact.ContainsKey("name"))
            {
                sName = CheckAndFixMaxLength(Contact["name"].ToString(), 50);
                dictData["name"] = sName;
            }
            if (Contact.ContainsKey("title"))
            {
                dictData["title"] = CheckAndFixMaxLength(Contact["title"].ToString(), 50);
            }
            if (Contact.ContainsKey("address"))
            {
                dictData["address"] = CheckAndFixMaxLength(Contact["address"].ToString(), 120);
            }
            if (Contact.ContainsKey("phone"))
            {
                dictData["phone"] = CheckAndFixMaxLength(Contact["phone"].ToString(), 15);
            }
            if (Contact.ContainsKey("fax"))
            {
                dictData["fax"] = CheckAndFixMaxLength(Contact["fax"].ToString(), 15);
            }
            if (Contact.ContainsKey("email"))
            {
                dictData["email"] = CheckAndFixMaxLength(Contact["email"].ToString(), 50);
            }
            if (Contact.ContainsKey("address2"))
            {
                dictData["address2"] = CheckAndFixMaxLength(Contact["address2"].ToString(), 255);
            }
            if (Contact.ContainsKey("postcode"))
            {
                dictData["postcode"] = CheckAndFixMaxLength(Contact["postcode"].ToString(), 50);
            }
            if (Contact.ContainsKey("phonemobil"))
            {
                dictData["phonemobil"] = CheckAndFixMaxLength(Contact["phonemobil"].ToString(), 50);
            }
            if (Contact.ContainsKey("signatur"))
            {
                dictData["signatur"] = CheckAndFixMaxLength(Contact["signatur"].ToString(), 50);
            }
            if (Contact.ContainsKey("personnummer"))
            {
                dictData["personnummer"] = CheckAndFixMaxLength(Contact["personnummer"].ToString(), 11);
            }
            if (Contact.ContainsKey("standard"))
            {
                dictData["standard"] = Contact["standard"];
            }

            // iID is replaced by InsertOrUpdate's result; 0 or less is treated as failure.
            iID = Connection.InsertOrUpdate("c..c_Contacts", "ID", iID, dictData, dictPK);
            if (iID <= 0)
            {
                throw new UniCustomerException("Failed save contact" + sName + "!");
            }
            Dictionary<string, object> dictName = new Dictionary<string, object>
            {
                {"name", sName}
            };
            // The name row keyed by iNameLink is written, with no key dictionary, when a name was
            // given or the contact is new. A new contact without a name therefore gets an empty
            // name. A negative result throws.
            if ((Contact.ContainsKey("name") || bNewContact) && Connection.InsertOrUpdate("c..c_Name", "ID", iNameLink, dictName, null) < 0)
            {
                throw new UniCustomerException("Failed save contact name " + sName + "!");
            }

            // Every follow-up email and phone row uses this NameLink key.
            Dictionary<string, object> dictPhonePK = new Dictionary<string, object>()
            {
                { "NameLink", iNameLink }
            };

            // Passes the id of the first email row for this name id, or -1 when none exists. The
            // address is cut to 50 characters and standard is the string "-1".
            if (Contact.ContainsKey("email"))
            {
                int? email_ID = Connection.GetSQL<int?>("SELECT TOP 1 ID FROM c..c_email WHERE namelink = @1", new object[] { iNameLink }) ?? -1;
                Dictionary<string, object> dictEmailData = new Dictionary<string, object>()
                {
                    { "mailadr", CheckAndFixMaxLength(Contact["email"].ToString(), 50) },
                    { "standard", "-1" }
                };
                if (Connection.InsertOrUpdate("c..c_email", "ID", email_ID.Value, dictEmailData, dictPhonePK) < 0)
                {
                    throw new UniCustomerException("Failed save contact email!");
                }
            }

            // Existing row ids for each phone kind are looked up before any phone write, and each
            // falls back to -1 when nothing matches. Each field then passes the id of the first
            // row of its kind, if there is one.
            int? phone_standard_ID = Connection.GetSQL<int?>("SELECT TOP 1 ID FROM c..c_phone WHERE namelink = @1 and phonetype = @2", new object[] { iNameLink, (int)PhoneType.Phone }) ?? -1;
            int? mobile_standard_ID = Connection.GetSQL<int?>("SELECT TOP 1 ID FROM c..c_phone WHERE namelink = @1 and phonetype = @2", new object[] { iNameLink, (int)PhoneType.Mobile }) ?? -1;
            int? fax_standard_ID = Connection.GetSQL<int?>("SELECT TOP 1 ID FROM c..c_phone WHERE namelink = @1 and phonetype = @2", new object[] { iNameLink, (int)PhoneType.Fax }) ?? -1;

            // Unlike the value in dictData, the number written here is the raw input, not cut to
            // 15 characters.
            if (Contact.ContainsKey("phone"))
            {
                Dictionary<string, object> dictPhoneData = new Dictionary<string, object>()
                {
                    { "phonetype", (int)PhoneType.Phone },
                    { "phone", Contact["phone"] },
                    { "standard", "-1" }
                };
                if (Connection.InsertOrUpdate("c..c_phone", "ID", phone_standard_ID.Value, dictPhoneData, dictPhonePK) < 0)
                {
                    throw new UniCustomerException("Failed save contact phone!");
                }
            }
            // Add Phone to c_phone
            if (Contact.ContainsKey("phonemobil"))
            {
                // The mobile number is written as PhoneType.Mobile, taking the raw phonemobil
                // value.
                Dictionary<string, object> dictPhoneData = new Dictionary<string, object>()
                {
                    { "phonetype", (int)PhoneType.Mobile },
                    { "phone", Contact["phonemobil"] },
                    { "standard", "-1" }
                };
                if (Connection.InsertOrUpdate("c..c_phone", "ID", mobile_standard_ID.Value, dictPhoneData, dictPhonePK) < 0)
                {
                    throw new UniCustomerException("Failed save contact mobile!");
                }
            }

            // Add Phone to c_phone
            if (Contact.ContainsKey("fax"))
            {
                // Fax follows the same pattern with PhoneType.Fax; standard is again the string
                // "-1".
                Dictionary<string, object> dictPhoneData = new Dictionary<string, object>()
                {
                    { "phonetype", (int)PhoneType.Fax },
                    { "phone", Contact["fax"] },
                    { "standard", "-1" }
                };
                if (Connection.InsertOrUpdate("c..c_phone", "ID", fax_standard_ID.Value, dictPhoneData, dictPhonePK) < 0)
                {
                    throw new UniCustomerException("Failed save contact fax!");
                }
            }

            Log(LogLevel.Debug, $"SaveContact() in Import Data finished");

            // Returns the c..c_Contacts row id, not the name id.
            return iID;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil.
        /// </summary>
        private string FixSql(string inSql)
        {
            return inSql.Replace("'", "''");
        }

        /// <summary>
        /// Strings at or under the limit come back unchanged, e.g. "abc" with limit 50; longer ones
        /// are passed through Left with the limit.
        /// </summary>
        private string CheckAndFixMaxLength(string inSource, int inMaxLength)
        {
            if (inSource.Length > inMaxLength)
            {
                return inSource.Left(inMaxLength);
            }
            return inSource;
        }
    }
}
