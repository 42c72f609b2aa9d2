using System;
using System.Data;
using System.Globalization;
using Grove.ORM;

namespace CyleRio.Library
{
    public enum CompareOption
    {
        Equal,
        Like,
        Less,
        GreaterEquals
    }

    public static class FilterHelper
    {
        /// <summary>
        /// " AND field operator value" for a search form's value; the value goes in as a marker
        /// that Grove binds as a parameter. An empty value, or one that doesn't convert to its
        /// type, gives no condition.
        /// </summary>
        public static string AddFilter(string field, string value, DbType type, CompareOption option)
        {
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
                return "";
            value = value.Trim();
            object converted;
            try
            {
                switch (type)
                {
                    case DbType.Guid: converted = new Guid(value); break;
                    case DbType.DateTime:
                    case DbType.Date: converted = DateTime.Parse(value, CultureInfo.CurrentCulture); break;
                    case DbType.String: converted = value; break;
                    default: converted = Convert.ChangeType(value, Type.GetType("System." + type), CultureInfo.InvariantCulture); break;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return "";
            }
            switch (option)
            {
                case CompareOption.Like: return " AND " + field + " LIKE " + SqlMarker.Create(type, "%" + converted + "%");
                case CompareOption.Less: return " AND " + field + " < " + SqlMarker.Create(type, converted);
                case CompareOption.GreaterEquals: return " AND " + field + " >= " + SqlMarker.Create(type, converted);
                default: return " AND " + field + " = " + SqlMarker.Create(type, converted);
            }
        }
    }
}
