/*
 * Implements a reflection-driven data mapper. Each model instance keeps its values in a private
 * dictionary, and a static column list per model type, built once from KeyField and DataField,
 * drives generated SELECT, INSERT, UPDATE and DELETE statements. Names are quoted by the dialect
 * chosen from the configured provider, and SQL goes through SqlMarker.Bind with FormatParameter
 * placeholders. Each call opens and disposes its own connection. Rows read back become new T
 * instances by matching reader column names to the column list, ignoring case. TableName must be
 * set before any data call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Dialects;
using PagingSql;
using QuoteDialects;
using SqlServerDialects;

namespace Grove.ORM {
    /// <summary>
    /// A model: its field values under the keys its properties use, and its table's data access.
    /// Columns map to properties through KeyField and DataField; a DataField of another table is a
    /// joined field, left empty.
    /// </summary>
    [Serializable]
    public abstract class Entitybase<T> where T : Entitybase<T>, new() {
        /// <summary>The connection string that Grove reads from the configuration.</summary>
        public const string ConnectionName = "ConnectionString";

        /// <summary>
        /// Keys compare case-sensitively. A missing key, null and DBNull all read as the type's
        /// default, so a misspelled key yields a silent default.
        /// </summary>
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        /// <summary>
        /// Consulted only when no property has KeyField.
        /// </summary>
        public string PrimaryKey { get; set; }

        public string TableName { get; set; }

        protected abstract T This { get; }

        public TValue GetField<TValue>(string key) {
            object value;
            if (!fields.TryGetValue(key, out value) || value == null || value is DBNull)
                return default(TValue);
            // A value already of TValue is returned as is. Anything else goes through
            // Convert.ChangeType with the invariant culture, so a stored "12" read as Int32 gives
            // 12, while "abc" throws FormatException.
            if (value is TValue)
                return (TValue)value;
            return (TValue)Convert.ChangeType(value, typeof(TValue), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Separate from GetField because Convert.ChangeType can't produce a Guid. ToType accepts a
        /// Guid, a 16-byte array or a Guid string, and an empty string gives Guid.Empty.
        /// </summary>
        public Guid GetFieldGuid(string key) {
            object value;
            if (!fields.TryGetValue(key, out value) || value == null || value is DBNull)
                return Guid.Empty;
            return (Guid)ToType(value, typeof(Guid));
        }

        public void SetField(string key, object value) {
            fields[key] = value;
        }

        #region data access
        /// <summary>One row by its key, or null.</summary>
        public T GetModel(object keyValue) {
            List<object> values = new List<object> { keyValue };
            // The key travels as parameter 0. A null keyValue becomes DBNull in CreateCommand, and
            // a comparison with NULL matches no row, so the result is null.
            return Read(Select() + " WHERE " + Syntax.Quote(KeyColumn.Name) + " = " + Syntax.FormatParameter(0), values).FirstOrDefault();
        }

        /// <summary>The first row of a condition, or null.</summary>
        public T GetModelByWhere(string condition) {
            // Where drops a leading "AND " and adds WHERE. No ORDER BY is added, so which row
            // comes first is up to the database.
            return Read(Select() + Where(condition), new List<object>()).FirstOrDefault();
        }

        /// <summary>
        /// A page of the rows of a condition (pageSize 0: all rows) with their count; an order such
        /// as "Id desc" (the key ascending when empty) gives the order field and direction.
        /// </summary>
        public List<T> GetList(int pageSize, int pageIndex, out int recordCount, string condition, string order) {
            string table = Syntax.Quote(TableName);
            List<object> values = new List<object>();
            // The count runs first on its own connection, closed before the page query opens
            // another. A zero count skips the page query, with recordCount already 0.
            string countSql = SqlMarker.Bind(SqlBuilder.BuildCountQuery(table, Syntax.Quote(KeyColumn.Name), condition, false), values, Syntax.FormatParameter);
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, countSql, values))
                recordCount = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
            if (recordCount == 0)
                return new List<T>();
            // order is split on spaces: "Id desc" gives field Id and mode 1, and an empty order
            // becomes the key column ascending. A field already containing [, . or a double quote
            // is used as is; otherwise the dialect quotes it.
            string[] orderParts = (string.IsNullOrEmpty(order) ? KeyColumn.Name : order).Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string orderField = orderParts[0].Contains("[") || orderParts[0].Contains(".") || orderParts[0].Contains("\"") ? orderParts[0] : Syntax.Quote(orderParts[0]);
            // Only a second word equal to "desc", in any case, gives 1; anything else gives 0.
            int pageTurningMode = orderParts.Length > 1 && orderParts[1].Equals("desc", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            // A zero or negative pageSize makes one page of all rows: with 37 rows, pageSize
            // becomes 37 and pageIndex 1.
            if (pageSize <= 0) {
                pageSize = recordCount;
                pageIndex = 1;
            }
            string fieldList = string.Join(",", Columns.Select(c => table + "." + Syntax.Quote(c.Name)));
            string sql = SqlBuilder.BuildPageQuery(table, fieldList, pageSize, pageIndex, recordCount, orderField, pageTurningMode, condition, "", false);
            // A fresh list, so parameters bound for the count query don't carry over into the page
            // query.
            values = new List<object>();
            return Read(SqlMarker.Bind(sql, values, Syntax.FormatParameter), values);
        }

        /// <summary>Inserts this row: an empty Guid key gets a new Guid, an identity key is left to the database.</summary>
        public int Insert() {
            Column key = KeyColumn;
            // An empty Guid key is replaced through its setter before values are read, so the
            // model keeps the new key after the insert.
            if (key.Property.PropertyType == typeof(Guid) && (Guid)key.Property.GetValue(this, null) == Guid.Empty)
                key.Property.SetValue(this, Guid.NewGuid(), null);
            // Auto or Int32Identity marks an identity only on a non-Guid key. That column is then
            // left out for the database to fill, and Insert doesn't read the generated value back.
            bool identity = key.Property.PropertyType != typeof(Guid) && (key.KeyType == UniqueType.Auto || key.KeyType == UniqueType.Int32Identity);
            List<Column> columns = Columns.Where(c => !(identity && c == key)).ToList();
            // Values line up with columns by index, so parameter i carries column i.
            List<object> values = columns.Select(c => c.Property.GetValue(this, null)).ToList();
            string sql = "INSERT INTO " + Syntax.Quote(TableName) + " (" + string.Join(",", columns.Select(c => Syntax.Quote(c.Name)))
                + ") VALUES (" + string.Join(",", columns.Select((c, i) => Syntax.FormatParameter(i))) + ")";
            return Execute(sql, values);
        }

        /// <summary>Updates this row by its key.</summary>
        public int Update() {
            // Every non-key column is written, set or not. An unset field therefore overwrites the
            // row with its default: 0, Guid.Empty, DateTime.MinValue, or NULL for a string.
            List<Column> columns = Columns.Where(c => c != KeyColumn).ToList();
            List<object> values = columns.Select(c => c.Property.GetValue(this, null)).ToList();
            // The key goes last, at index columns.Count, matching the WHERE placeholder: with five
            // SET columns it is parameter 5.
            values.Add(KeyColumn.Property.GetValue(this, null));
            string sql = "UPDATE " + Syntax.Quote(TableName) + " SET " + string.Join(",", columns.Select((c, i) => Syntax.Quote(c.Name) + " = " + Syntax.FormatParameter(i)))
                + " WHERE " + Syntax.Quote(KeyColumn.Name) + " = " + Syntax.FormatParameter(columns.Count);
            return Execute(sql, values);
        }

        /// <summary>Deletes the row of a key.</summary>
        public int Delete(object keyValue) {
            return Execute("DELETE FROM " + Syntax.Quote(TableName) + " WHERE " + Syntax.Quote(KeyColumn.Name) + " = " + Syntax.FormatParameter(0), new List<object> { keyValue });
        }

        /// <summary>Deletes the rows of a condition.</summary>
        public int DeleteWhere(string condition) {
            // A null, empty or blank condition gives no WHERE clause, so every row of the table is
            // deleted.
            return Execute("DELETE FROM " + Syntax.Quote(TableName) + Where(condition), new List<object>());
        }
        #endregion

        #region mapping and commands
        private class Column {
            public PropertyInfo Property;
            public string Name;
            public UniqueType KeyType;
            public bool IsKey;
        }

        /// <summary>
        /// Static per closed generic type, so each model type has its own list. The first instance
        /// that asks builds it, and all later ones share it, so that instance's TableName decides
        /// which joined fields are included.
        /// </summary>
        private static List<Column> columns;

        private List<Column> Columns {
            get {
                if (columns == null) {
                    List<Column> list = new List<Column>();
                    // Only public properties are scanned. A KeyField property always becomes the
                    // key column. A DataField property also needs a setter, and one with a
                    // TableName is kept only when this TableName ends with that value.
                    foreach (PropertyInfo property in typeof(T).GetProperties()) {
                        KeyFieldAttribute key = (KeyFieldAttribute)Attribute.GetCustomAttribute(property, typeof(KeyFieldAttribute));
                        DataFieldAttribute field = (DataFieldAttribute)Attribute.GetCustomAttribute(property, typeof(DataFieldAttribute));
                        if (key != null)
                            list.Add(new Column { Property = property, Name = key.Name, KeyType = key.KeyType, IsKey = true });
                        else if (field != null && property.CanWrite && (string.IsNullOrEmpty(field.TableName) || TableName.EndsWith(field.TableName)))
                            list.Add(new Column { Property = property, Name = field.Name });
                    }
                    columns = list;
                }
                return columns;
            }
        }

        private Column KeyColumn {
            // The KeyField property wins. Without one, PrimaryKey is matched against column names
            // case-sensitively, and First throws InvalidOperationException when none matches.
            get { return Columns.FirstOrDefault(c => c.IsKey) ?? Columns.First(c => c.Name == PrimaryKey); }
        }

        private string Select() {
            return "SELECT " + string.Join(",", Columns.Select(c => Syntax.Quote(c.Name))) + " FROM " + Syntax.Quote(TableName);
        }

        private static string Where(string condition) {
            // Null, empty or blank gives no clause. A leading "AND " in any case is removed, so
            // "AND SiteId = 1" becomes " WHERE SiteId = 1".
            if (string.IsNullOrEmpty(condition) || condition.Trim().Length == 0)
                return "";
            condition = condition.Trim();
            if (condition.StartsWith("AND ", StringComparison.OrdinalIgnoreCase))
                condition = condition.Substring(4);
            return " WHERE " + condition;
        }

        private List<T> Read(string sql, List<object> values) {
            sql = SqlMarker.Bind(sql, values, Syntax.FormatParameter);
            List<T> list = new List<T>();
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, values))
            using (DbDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    // new T() runs the model's constructor, so each row object has its TableName
                    // and PrimaryKey.
                    T model = new T();
                    for (int i = 0; i < reader.FieldCount; i++) {
                        Column column = Columns.FirstOrDefault(c => string.Equals(c.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                        // Reader columns with no mapped name, and NULL values, are skipped,
                        // leaving those fields at their defaults.
                        if (column != null && !reader.IsDBNull(i))
                            column.Property.SetValue(model, ToType(reader.GetValue(i), column.Property.PropertyType), null);
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        private int Execute(string sql, List<object> values) {
            sql = SqlMarker.Bind(sql, values, Syntax.FormatParameter);
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, values))
                return command.ExecuteNonQuery();
        }

        private static object ToType(object value, Type type) {
            // A byte array must hold 16 bytes or new Guid throws, and a non-empty string that
            // isn't a Guid throws FormatException. Other types are converted with the invariant
            // culture unless value is already an instance.
            if (type == typeof(Guid)) {
                if (value is Guid)
                    return value;
                byte[] bytes = value as byte[];
                return bytes != null ? new Guid(bytes) : (string.IsNullOrEmpty(value.ToString()) ? Guid.Empty : new Guid(value.ToString()));
            }
            return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static ConnectionStringSettings Settings {
            // Read on every use; a missing "ConnectionString" entry gives null, and reading
            // ProviderName from it throws NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings[ConnectionName]; }
        }

        private static SqlSyntax Syntax {
            get { return DialectFor(Settings.ProviderName); }
        }

        /// <summary>SqlServerDialect for SQL Server providers (SqlClient or its stand-in), QuoteDialect for any other.</summary>
        internal static SqlSyntax DialectFor(string providerName) {
            // Only these two exact names select SqlServerDialect; any other name, null included,
            // gets QuoteDialect.
            if (providerName == "System.Data.SqlClient" || providerName == "SqlServerStandIn")
                return new SqlServerDialect();
            return new QuoteDialect();
        }

        private static DbConnection Open() {
            // A new connection per call, disposed by the caller's using block. GetFactory throws
            // ArgumentException for an unregistered provider name.
            DbConnection connection = DbProviderFactories.GetFactory(Settings.ProviderName).CreateConnection();
            connection.ConnectionString = Settings.ConnectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string sql, List<object> values) {
            DbCommand command = DbProviderFactories.GetFactory(Settings.ProviderName).CreateCommand();
            command.Connection = connection;
            command.CommandText = sql;
            // Parameter names come from the same FormatParameter(i) as the SQL placeholders, so
            // values[i] must belong to placeholder i; null becomes DBNull.Value.
            for (int i = 0; i < values.Count; i++) {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = Syntax.FormatParameter(i);
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
        #endregion
    }
}
