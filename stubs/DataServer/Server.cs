// Stand-in for the data server that NetworkDataAgent talks to: its tables are held in memory and
// written to a JSON data file after each change; each request is answered by the method of its
// packet type, or by the generic operation on its table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CommHepler;
using Entity;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataServer
{
    public class Server
    {
        private static readonly string[] TableNames = { "User", "Config", "Project", "Bank", "Employee", "Company", "Off", "Payable", "PayableDetail", "PayableDetailRelation", "PayableInvoice", "PayableInvoiceRelation", "Receivable", "ReceivableDetail", "ReceivableDetailRelation", "ReceivableInvoice", "ReceivableInvoiceRelation" };

        /// <summary>
        /// The counters that give a bill or a payment without a No its number.
        /// </summary>
        private static readonly Dictionary<string, string> Counters = new Dictionary<string, string> { { "Payable", "NextNo_YF" }, { "PayableDetail", "NextNo_FK" }, { "Receivable", "NextNo_YS" }, { "ReceivableDetail", "NextNo_SK" } };

        /// <summary>
        /// Dates in the arguments stay strings until they are read into their typed property.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        private readonly string dataFile;

        private readonly Dictionary<Connection, string> signKeys = new Dictionary<Connection, string>();

        private Dictionary<string, IList> tables;

        private Server(string dataFile)
        {
            this.dataFile = dataFile;
            if (File.Exists(dataFile))
            {
                this.Load(File.ReadAllText(dataFile));
            }
            else
            {
                this.Load(new JObject(TableNames.Select(table => new JProperty(table, new JArray()))).ToString());
                this.ConfigSet("DbVersion", "1");
                this.Save();
            }
        }

        public static void Main(string[] args)
        {
            Console.WriteLine("DataServer listening on " + Start(args[0], int.Parse(args[1]), args[2]) + ", data file " + args[2]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Loads or creates the data file, registers a handler for every packet type and listens on
        /// ip:port (port 0: any free port); returns the end point it listens on.
        /// </summary>
        public static IPEndPoint Start(string ip, int port, string dataFile)
        {
            Server server = new Server(dataFile);
            IEnumerable<string> packetTypes = TableNames.SelectMany(table => new[] { "GetList", "Insert", "Update", "Delete" }.Select(operation => table + operation))
                .Concat(typeof(Server).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .SelectMany(method => new[] { "Payable", "Receivable" }.SelectMany(side => new[] { "Detail", "Invoice" }.Select(part => method.Name.Replace("Side", side).Replace("Part", part)))))
                .Append("ClientConnect");
            foreach (string packetType in packetTypes.Distinct())
            {
                NetworkComms.AppendGlobalIncomingPacketHandler<MyClientRequest>(packetType, server.Handle);
            }
            return TCPConnection.StartListening(new IPEndPoint(IPAddress.Parse(ip), port));
        }

        private void Handle(PacketHeader header, Connection connection, MyClientRequest request)
        {
            MyServerResponse response;
            lock (this)
            {
                response = this.Answer(header.PacketType, connection, request);
            }
            if (response != null)
            {
                connection.SendObject(header.PacketType + "Result", response);
            }
        }

        /// <summary>
        /// A packet type such as PayableDetailInsert is answered by SidePartInsert, with side
        /// "Payable", part "Detail" and billId the argument payableId; a type with no such method
        /// by the Table operation that ends it. A void method sends no answer.
        /// </summary>
        private MyServerResponse Answer(string packetType, Connection connection, MyClientRequest request)
        {
            string key;
            if (packetType == "ClientConnect")
            {
                this.signKeys[connection] = key = Guid.NewGuid().ToString("N");
                return MyServerResponse.Get(true, null, key);
            }
            if (!this.signKeys.TryGetValue(connection, out key) || request.Sign != Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(request.Arguments + key))).ToLower())
            {
                return MyServerResponse.Get(false, "The sign of the request does not match.");
            }
            try
            {
                JObject arguments = JsonConvert.DeserializeObject<JObject>(request.Arguments, Settings);
                Match side = Regex.Match(packetType, "^(.*?)(Payable|Receivable)(Detail|Invoice)?(.*)$");
                Match table = Regex.Match(packetType, "^(.+)(GetList|Insert|Update|Delete)$");
                MethodInfo method = typeof(Server).GetMethod(side.Success ? side.Groups[1].Value + "Side" + (side.Groups[3].Success ? "Part" : "") + side.Groups[4].Value : packetType)
                    ?? typeof(Server).GetMethod("Table" + table.Groups[2].Value, BindingFlags.NonPublic | BindingFlags.Instance);
                object[] values = method.GetParameters().Select(parameter => parameter.Name switch
                {
                    "table" => table.Groups[1].Value,
                    "side" => side.Groups[2].Value,
                    "part" => side.Groups[3].Value,
                    "billId" => (string)arguments[side.Groups[2].Value.ToLower() + "Id"],
                    _ => arguments.GetValue(parameter.Name, StringComparison.OrdinalIgnoreCase)?.ToObject(parameter.ParameterType),
                }).ToArray();
                object result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, values, null);
                if (!Regex.IsMatch(packetType, "Get|Chart|Test"))
                {
                    this.Save();
                }
                return method.ReturnType == typeof(void) ? null : MyServerResponse.Get(true, null, result);
            }
            catch (Exception e)
            {
                return MyServerResponse.Get(false, packetType + ": " + e.Message);
            }
        }

        /// <summary>
        /// Reads the tables from the JSON of a data file; throws when a table is missing.
        /// </summary>
        private void Load(string json)
        {
            JObject data = JsonConvert.DeserializeObject<JObject>(json, Settings);
            this.tables = TableNames.ToDictionary(table => table, table => (IList)(data[table] ?? throw new InvalidDataException("No data file: " + table + " is missing."))
                .ToObject(typeof(List<>).MakeGenericType(RowType(table))));
        }

        private void Save()
        {
            File.WriteAllText(this.dataFile, JsonConvert.SerializeObject(this.tables));
        }

        private static Type RowType(string table)
        {
            return Type.GetType("Entity.My" + table + ", Entity");
        }

        private static object Get(object row, string property)
        {
            return row?.GetType().GetProperty(property)?.GetValue(row);
        }

        private static void Set(object row, string property, object value)
        {
            row.GetType().GetProperty(property).SetValue(row, value);
        }

        private IEnumerable<T> Rows<T>(string table)
        {
            return this.tables[table].Cast<T>();
        }

        /// <summary>
        /// The rows of relationTable whose link, a bill id or a Detail or Invoice record, is id.
        /// </summary>
        private IEnumerable<object> RelationsOf(string relationTable, string link, string id)
        {
            return this.Rows<object>(relationTable).Where(relation => (Get(relation, link) as string ?? (string)Get(Get(relation, link), "Id")) == id);
        }

        #region Generic table operations
        /// <summary>
        /// The rows that match the filter, read as the table's filter class.
        /// </summary>
        private List<object> TableGetList(string table, JToken filter, int count)
        {
            object read = filter?.ToObject(Type.GetType("Entity.My" + table + "Filter, Entity") ?? RowType(table));
            IEnumerable<object> rows = this.Rows<object>(table).Where(row => read == null || this.Matches(table, row, read));
            int limit = (Get(read, "Limit") as int?) ?? 0;
            return rows.Take(limit > 0 ? limit : int.MaxValue).Take(count > 0 ? count : int.MaxValue).ToList();
        }

        private bool TableInsert(string table, JToken entry)
        {
            this.InsertRow(table, entry);
            return true;
        }

        private bool TableUpdate(string table, JToken entry)
        {
            object row = entry.ToObject(RowType(table));
            int index = this.IndexOf(table, (string)Get(row, "Id"));
            if (index >= 0)
            {
                this.tables[table][index] = row;
            }
            return index >= 0;
        }

        private bool TableDelete(string table, string id)
        {
            int index = this.IndexOf(table, id);
            if (index >= 0)
            {
                this.tables[table].RemoveAt(index);
            }
            return index >= 0;
        }

        private dynamic InsertRow(string table, JToken entry)
        {
            dynamic row = entry.ToObject(RowType(table));
            row.Id = row.Id ?? Guid.NewGuid().ToString();
            if (row.CreateTime == default(DateTime))
            {
                row.CreateTime = DateTime.Now;
            }
            this.tables[table].Add(row);
            return row;
        }

        private int IndexOf(string table, string id)
        {
            return this.Rows<object>(table).ToList().FindIndex(row => (string)Get(row, "Id") == id);
        }

        /// <summary>
        /// Each writable filter property that is not null and not a value type's default counts.
        /// </summary>
        private bool Matches(string table, object row, object filter)
        {
            foreach (PropertyInfo property in filter.GetType().GetProperties().Where(property => property.CanWrite))
            {
                object value = property.GetValue(filter);
                Type type = property.PropertyType;
                if (value == null || (type.IsValueType && Nullable.GetUnderlyingType(type) == null && value.Equals(Activator.CreateInstance(type))))
                {
                    continue;
                }
                dynamic own = row;
                object field = Get(row, Regex.Replace(property.Name, "(Min|Max)$", ""));
                bool match = property.Name switch
                {
                    "Keyword" => row.GetType().GetProperties().Any(other => (other.GetValue(row) as string)?.Contains((string)value) == true),
                    "IsFinishedAmount" => (bool)(own.Settled >= own.Amount) == (bool)value,
                    "IsFinishedInvoice" => (bool)(own.Invoice >= own.Amount) == (bool)value,
                    "IsFinished" => (this.RelationsOf(table + "Relation", "Invoice", (string)own.Id).Sum(relation => (decimal)Get(relation, "Amount")) == own.Amount) == (bool)value,
                    "Limit" => true,
                    _ when property.Name.EndsWith("Min") => Comparer.Default.Compare(field, value) >= 0,
                    _ when property.Name.EndsWith("Max") => Comparer.Default.Compare(field, value) < 0,
                    _ when type.Namespace == "Entity" => (string)Get(field, "Id") == (string)Get(value, "Id"),
                    _ => Equals(field, value),
                };
                if (!match)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Users and settings
        public MyUser UserLogin(string user, string password)
        {
            MyUser found = this.Rows<MyUser>("User").FirstOrDefault(row => row.Name == user && row.Password == password)
                ?? throw new InvalidOperationException("The user name or the password is wrong.");
            found.LastLoginTime = DateTime.Now;
            return found;
        }

        public void ChangeUserPassword(string user, string password)
        {
            foreach (MyUser found in this.Rows<MyUser>("User").Where(row => row.Name == user))
            {
                found.Password = password;
            }
        }

        public List<MyUser> Test()
        {
            return this.Rows<MyUser>("User").ToList();
        }

        public string ConfigGet(string key, string defaultValue)
        {
            return this.Rows<MyConfig>("Config").FirstOrDefault(row => row.Key == key)?.Value ?? defaultValue;
        }

        public bool ConfigSet(string key, string value)
        {
            MyConfig config = this.Rows<MyConfig>("Config").FirstOrDefault(row => row.Key == key);
            if (config == null)
            {
                this.tables["Config"].Add(config = new MyConfig { Key = key });
            }
            config.Value = value;
            return true;
        }
        #endregion

        #region Companies and offs
        public List<string> CompanyGetCategorys1(bool? isPayable, bool? isReceivable)
        {
            return this.Categorys(isPayable, isReceivable, null, company => company.Category1);
        }

        public List<string> CompanyGetCategorys2(bool? isPayable, bool? isReceivable, string category1)
        {
            return this.Categorys(isPayable, isReceivable, category1, company => company.Category2);
        }

        /// <summary>
        /// The distinct non-empty categories of the companies whose flags equal the given ones (null:
        /// any), and whose Category1 is category1 where that is given, sorted.
        /// </summary>
        private List<string> Categorys(bool? isPayable, bool? isReceivable, string category1, Func<MyCompany, string> category)
        {
            return this.Rows<MyCompany>("Company")
                .Where(company => (isPayable == null || company.IsPayable == isPayable) && (isReceivable == null || company.IsReceivable == isReceivable) && (category1 == null || company.Category1 == category1))
                .Select(category).Where(value => !string.IsNullOrEmpty(value)).Distinct().OrderBy(value => value, StringComparer.Ordinal).ToList();
        }

        public decimal OffGetSumAmount(string companyId)
        {
            return this.Rows<MyOff>("Off").Where(off => off.Company?.Id == companyId).Sum(off => off.Amount);
        }
        #endregion

        #region Bills, payments and invoices
        /// <summary>
        /// The bills of the company, every bill when companyId is null or empty.
        /// </summary>
        private IEnumerable<dynamic> Bills(string side, string companyId)
        {
            return this.Rows<dynamic>(side).Where(bill => string.IsNullOrEmpty(companyId) || bill.Company?.Id == companyId);
        }

        public decimal SideGetSumUnSettled(string side, string companyId)
        {
            return this.Bills(side, companyId).Sum(bill => (decimal)(bill.Amount - bill.Settled));
        }

        public decimal SideGetSumUnInvoice(string side, string companyId)
        {
            return this.Bills(side, companyId).Sum(bill => (decimal)(bill.Amount - bill.Invoice));
        }

        public DateTime SideGetMinStartDateUnSettled(string side, string companyId)
        {
            return this.Bills(side, companyId).Where(bill => bill.Settled < bill.Amount).Select(bill => (DateTime)bill.StartTime).DefaultIfEmpty(DateTime.MinValue).Min();
        }

        public List<object> SideGetListByReminding(string side, DateTime date, int count)
        {
            return this.Bills(side, null).Where(bill => bill.Settled < bill.Amount && bill.TargetTime < date).OrderBy(bill => (DateTime)bill.TargetTime)
                .Take(count > 0 ? count : int.MaxValue).ToList();
        }

        public string SideInsert(string side, JToken entry)
        {
            return this.InsertRow(side, this.Numbered(side, entry)).Id;
        }

        public bool SideDelete(string side, string id)
        {
            this.RemoveRelations(side + "DetailRelation", side, id);
            this.RemoveRelations(side + "InvoiceRelation", side, id);
            return this.TableDelete(side, id);
        }

        /// <summary>
        /// Stores the payment or invoice, then its relations, each linked to it and to billId where
        /// it names no bill; the touched bills' Settled or Invoice follow.
        /// </summary>
        public string SidePartInsert(string side, string part, JToken entry, JToken relations, string billId)
        {
            dynamic row = this.InsertRow(side + part, this.Numbered(side + part, entry));
            List<object> added = new List<object>();
            foreach (JToken each in relations)
            {
                dynamic relation = each.ToObject(RowType(side + part + "Relation"));
                Set(relation, part, row);
                Set(relation, side, Get(relation, side) ?? billId);
                relation.CreateTime = DateTime.Now;
                this.tables[side + part + "Relation"].Add(relation);
                added.Add(relation);
            }
            this.Recompute(side, part, added);
            return row.Id;
        }

        public bool SidePartDelete(string side, string part, string id)
        {
            this.Recompute(side, part, this.RemoveRelations(side + part + "Relation", part, id));
            return this.TableDelete(side + part, id);
        }

        public decimal SidePartRelationGetSumAmount(string side, string part, string billId)
        {
            return this.RelationsOf(side + part + "Relation", side, billId).Sum(relation => (decimal)Get(relation, "Amount"));
        }

        public DateTime SidePartRelationGetMinStartTime(string side, string part, string billId)
        {
            return this.RelationsOf(side + part + "Relation", side, billId).Select(relation => (DateTime)Get(relation, "StartTime")).DefaultIfEmpty(DateTime.MinValue).Min();
        }

        /// <summary>
        /// Gives an entry without a No the next number of its table's counter, if it has one.
        /// </summary>
        private JToken Numbered(string table, JToken entry)
        {
            string counter;
            if (Counters.TryGetValue(table, out counter) && string.IsNullOrEmpty((string)entry["No"]))
            {
                entry["No"] = this.ConfigGet(counter, "1");
                this.ConfigSet(counter, (int.Parse((string)entry["No"]) + 1).ToString());
            }
            return entry;
        }

        private List<object> RemoveRelations(string relationTable, string link, string id)
        {
            List<object> removed = this.RelationsOf(relationTable, link, id).ToList();
            foreach (object relation in removed)
            {
                this.tables[relationTable].Remove(relation);
            }
            return removed;
        }

        /// <summary>
        /// Sets Settled (payments) or Invoice (invoices) of the bills that the relations name to the
        /// sum of their relation amounts.
        /// </summary>
        private void Recompute(string side, string part, List<object> relations)
        {
            foreach (object bill in this.Rows<object>(side).Where(bill => relations.Any(relation => Equals(Get(relation, side), Get(bill, "Id")))))
            {
                Set(bill, part == "Detail" ? "Settled" : "Invoice", this.SidePartRelationGetSumAmount(side, part, (string)Get(bill, "Id")));
            }
        }
        #endregion

        #region Charts and the account
        /// <summary>
        /// One row per year, month or day of the bills that start in [timeStart, timeEnd).
        /// </summary>
        public DataTable ChartSideAmount(string side, string timeType, DateTime timeStart, DateTime timeEnd)
        {
            string format = timeType switch
            {
                "Year" => "yyyy",
                "Month" => "yyyy-MM",
                "Day" => "yyyy-MM-dd",
                _ => throw new ArgumentException("Unknown timeType " + timeType),
            };
            DataTable chart = new DataTable();
            chart.Columns.Add("Time", typeof(string));
            foreach (string column in new[] { "Amount", "Settled", "Invoice" })
            {
                chart.Columns.Add(column, typeof(decimal));
            }
            foreach (IGrouping<string, dynamic> period in this.Bills(side, null).Where(bill => bill.StartTime >= timeStart && bill.StartTime < timeEnd)
                .GroupBy(bill => ((DateTime)bill.StartTime).ToString(format)).OrderBy(period => period.Key, StringComparer.Ordinal))
            {
                chart.Rows.Add(period.Key, period.Sum(bill => (decimal)bill.Amount), period.Sum(bill => (decimal)bill.Settled), period.Sum(bill => (decimal)bill.Invoice));
            }
            return chart;
        }

        public List<MySumItem> ChartCompany(DateTime timeStart, DateTime timeEnd)
        {
            return this.Chart<MySumItem>("Company", timeStart, timeEnd);
        }

        public List<MySumItem> ChartProject(DateTime timeStart, DateTime timeEnd)
        {
            return this.Chart<MySumItem>("Project", timeStart, timeEnd);
        }

        public List<MySumItem> ChartBank(DateTime timeStart, DateTime timeEnd)
        {
            return this.Chart<MySumItem>("Bank", timeStart, timeEnd);
        }

        public List<MyAgentSum> ChartAgent(DateTime timeStart, DateTime timeEnd)
        {
            return this.Chart<MyAgentSum>("Employee", timeStart, timeEnd);
        }

        /// <summary>
        /// One item per record of the kind, summing on each side the bills, payments and invoices
        /// that start in [timeStart, timeEnd) and the offs created then, that refer to the record.
        /// An amount the item has no property for is left out.
        /// </summary>
        private List<T> Chart<T>(string kind, DateTime timeStart, DateTime timeEnd) where T : new()
        {
            List<T> items = new List<T>();
            foreach (object record in this.Rows<object>(kind))
            {
                T item = new T();
                Set(item, "Name", Get(record, "Name"));
                Set(item, "Tag", Get(record, "Id"));
                Func<string, string, IEnumerable<dynamic>> referring = (table, time) => this.Rows<dynamic>(table)
                    .Where(row => Equals(Get(Get(row, kind), "Id"), Get(record, "Id")) && (DateTime)Get(row, time) >= timeStart && (DateTime)Get(row, time) < timeEnd);
                foreach (string side in new[] { "Receivable", "Payable" })
                {
                    foreach (dynamic bill in referring(side, "StartTime"))
                    {
                        Add(item, side + "Amount", bill.Amount);
                        Add(item, side + "AmountSettled", bill.Settled);
                        Add(item, side + "AmountUnSettled", bill.Amount - bill.Settled);
                    }
                    foreach (string part in new[] { "Detail", "Invoice" })
                    {
                        Add(item, side + part + "Amount", referring(side + part, "StartTime").Sum(row => (decimal)row.Amount));
                    }
                    Add(item, side + "OffAmount", referring("Off", "CreateTime").Where(off => off.Type?.ToString() == side).Sum(off => (decimal)off.Amount));
                }
                items.Add(item);
            }
            return items;
        }

        private static void Add(object item, string property, decimal amount)
        {
            PropertyInfo info = item.GetType().GetProperty(property);
            info?.SetValue(item, (decimal)info.GetValue(item) + amount);
        }

        public MyDataStatus DataStatusGet()
        {
            return new MyDataStatus
            {
                ReceivableSumUnSettled = this.SideGetSumUnSettled("Receivable", null),
                ReceivableSumUnInvoice = this.SideGetSumUnInvoice("Receivable", null),
                PayableSumUnSettled = this.SideGetSumUnSettled("Payable", null),
                PayableSumUnInvoice = this.SideGetSumUnInvoice("Payable", null),
            };
        }

        public Dictionary<string, object> AccountInfoGet(string account)
        {
            return new Dictionary<string, object> { { "Account", account }, { "CompanyName", this.ConfigGet("CompanyName", "") }, { "DbVersion", this.ConfigGet("DbVersion", "") } };
        }

        /// <summary>
        /// The base64 bytes of a data file become the tables; other content is refused.
        /// </summary>
        public bool DataBaseRestore(string data)
        {
            this.Load(Encoding.UTF8.GetString(Convert.FromBase64String(data)));
            return true;
        }
        #endregion
    }
}
