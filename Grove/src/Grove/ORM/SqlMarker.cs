using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Grove.ORM {
    /// <summary>
    /// A value carried inside a condition text as a marker, never as SQL text: its type and its
    /// text in hexadecimal UTF-8. Grove binds each marker as a parameter.
    /// </summary>
    public static class SqlMarker {
        private static readonly Regex Pattern = new Regex(@"\{\?(\w+):([0-9a-f]*)\}");

        public static string Create(DbType type, object value) {
            string text = value is DateTime ? ((DateTime)value).ToString("o") : Convert.ToString(value, CultureInfo.InvariantCulture);
            StringBuilder hex = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(text))
                hex.Append(b.ToString("x2"));
            return "{?" + type + ":" + hex + "}";
        }

        /// <summary>
        /// Replaces every marker in sql with the parameter name that format gives the value's index.
        /// </summary>
        internal static string Bind(string sql, List<object> values, Func<int, string> format) {
            return Pattern.Replace(sql, match => {
                string hex = match.Groups[2].Value;
                byte[] bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                string text = Encoding.UTF8.GetString(bytes);
                DbType type = (DbType)Enum.Parse(typeof(DbType), match.Groups[1].Value);
                values.Add(ToValue(type, text));
                return format(values.Count - 1);
            });
        }

        private static object ToValue(DbType type, string text) {
            switch (type) {
                case DbType.Guid: return new Guid(text);
                case DbType.DateTime:
                case DbType.Date: return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case DbType.Int16:
                case DbType.Int32: return int.Parse(text, CultureInfo.InvariantCulture);
                case DbType.Int64: return long.Parse(text, CultureInfo.InvariantCulture);
                case DbType.Decimal:
                case DbType.Double: return decimal.Parse(text, CultureInfo.InvariantCulture);
                case DbType.Boolean: return bool.Parse(text);
                default: return text;
            }
        }
    }
}
