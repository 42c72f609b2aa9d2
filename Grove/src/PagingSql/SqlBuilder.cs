/*
 * Builds SQL text that counts rows or fetches one page of rows, by joining caller-supplied table,
 * field, order and filter fragments. Both public builders first pass the filter through
 * NormalizeCondition, which returns either an empty string or a WHERE clause with a leading space.
 * BuildPageQuery uses recordCount only to clamp the page number. It then either reads the first
 * page directly with TOP, or reaches a later page by comparing the order field with the MAX or MIN
 * of all preceding rows. The count query's result is what keeps the requested page inside the
 * data.
 */
using System;
using System.Data.SqlClient;

namespace PagingSql {
    /// <summary>
    /// Builds count and paging queries.
    /// </summary>
    internal class SqlBuilder {
        /// <summary>
        /// Holds no state; every builder is static, so no instance is needed.
        /// </summary>
        public SqlBuilder() {
        }

        /// <summary>
        /// Turns a filter into a " WHERE ..." clause.
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private static string NormalizeCondition(string condition) {
            // Null or empty input gives an empty string, so callers can append the result
            // unconditionally and get no WHERE clause.
            if (string.IsNullOrEmpty(condition)) return "";

            string result = condition.Trim();
            // The match runs on an uppercased copy, so "and x" and "AND x" both lose their first
            // four characters.
            if (result.ToUpper().IndexOf(NativeRuntime.NativeLoader.DecodeString("QQBOAEQAIAA=") /* "AND " */) == 0) result = result.Remove(0, 4);

            // WHERE is added only when missing, e.g. "and Status = 1;" has become "WHERE Status =
            // 1;" by this point.
            if (result.ToUpper().IndexOf(NativeRuntime.NativeLoader.DecodeString("VwBIAEUAUgBFACAA") /* "WHERE " */) != 0) result = NativeRuntime.NativeLoader.DecodeString("VwBIAEUAUgBFACAA") /* "WHERE " */ + result;
            // This removal and the next run over the whole text, including any quoted literals,
            // after the WHERE prefix is in place.
            result = result.Replace(NativeRuntime.NativeLoader.DecodeString("LQAtAA==") /* "--" */, "");
            result = result.Replace(NativeRuntime.NativeLoader.DecodeString("OwA=") /* ";" */, "");
            // The leading space lets callers concatenate straight after a table name, and
            // BuildPageQuery relies on this exact " WHERE " prefix. Input made only of whitespace
            // still reaches here and returns " WHERE " with nothing after it.
            return NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */ + result;
        }

        /// <summary>
        /// Builds a query that counts the records.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="keyField"></param>
        /// <param name="condition"></param>
        /// <param name="distinct"></param>
        /// <returns></returns>
        public static string BuildCountQuery(string tableName, string keyField, string condition, bool distinct) {
            string sql = "";
            // A null or empty condition leaves only the table name after FROM.
            condition = NormalizeCondition(condition);
            // keyField is read only in the distinct form, which counts distinct key values instead
            // of all rows.
            if (!distinct) {
                sql = NativeRuntime.NativeLoader.DecodeString("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKAAqACkAIABGAFIATwBNACAA") /* "SELECT COUNT(*) FROM " */ + tableName + condition;
            } else {
                string[] parts = new string[5];
                parts[0] = NativeRuntime.NativeLoader.DecodeString("UwBFAEwARQBDAFQAIABDAE8AVQBOAFQAKABEAEkAUwBUAEkATgBDAFQAIAA=") /* "SELECT COUNT(DISTINCT " */;
                parts[1] = keyField;
                parts[2] = NativeRuntime.NativeLoader.DecodeString("KQAgAEYAUgBPAE0AIAA=") /* ") FROM " */;
                parts[3] = tableName;
                parts[4] = condition;
                sql = string.Concat(parts);
            }
            return sql;
        }

        /// <summary>
        /// Builds a query that returns one page of records.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldList"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="recordCount"></param>
        /// <param name="orderField"></param>
        /// <param name="pageTurningMode"></param>
        /// <param name="condition"></param>
        /// <param name="reserved"></param>
        /// <param name="distinct"></param>
        /// <returns></returns>
        public static string BuildPageQuery(string tableName, string fieldList, int pageSize, int pageIndex, int recordCount, string orderField, int pageTurningMode, string condition, string reserved, bool distinct) {
            string sql = "";
            string selectClause = "";
            string andCondition, orderColumn, orderSuffix;
            int pageCount;
            // selectClause is reused for the outer page select and for the inner boundary
            // subquery, so DISTINCT applies to both.
            if (!distinct) {
                selectClause = NativeRuntime.NativeLoader.DecodeString("UwBFAEwARQBDAFQAIAA=") /* "SELECT " */;
            } else {
                selectClause = NativeRuntime.NativeLoader.DecodeString("UwBFAEwARQBDAFQAIABEAEkAUwBUAEkATgBDAFQAIAA=") /* "SELECT DISTINCT " */;
            }
            // The condition is normalized once and reused for the first-page WHERE, the subquery
            // filter and andCondition.
            condition = NormalizeCondition(condition);
            andCondition = "";
            // Every non-empty normalized condition starts with the 7-character " WHERE ", so this
            // length test separates it from "". Substring(6) keeps the space before the predicate:
            // " WHERE a=1" becomes " AND a=1", which is then appended after the boundary
            // comparison.
            if (condition.Length > 5) {
                andCondition = NativeRuntime.NativeLoader.DecodeString("IABBAE4ARAA=") /* " AND" */ + condition.Substring(6);
            }
            orderColumn = orderField;
            // Cuts everything up to and including the first dot, e.g. "t.Id" becomes "Id". MAX/MIN
            // runs over the derived table aliased T, which exposes only the bare column name.
            if (orderColumn.Contains(NativeRuntime.NativeLoader.DecodeString("LgA=") /* "." */)) orderColumn = orderColumn.Substring(orderColumn.IndexOf(NativeRuntime.NativeLoader.DecodeString("LgA=") /* "." */) + 1);
            orderSuffix = "";

            // A zero count is treated as one record, so pageCount is at least 1 and pageIndex
            // clamps to 1 instead of 0.
            if (recordCount == 0) {
                recordCount = 1;
            }
            // Ceiling division: 45 records with pageSize 10 gives (45 + 9) / 10 = 5 pages. A
            // pageSize of zero throws DivideByZeroException.
            pageCount = (recordCount + pageSize - 1) / pageSize;
            // A page past the end falls back to the last page, e.g. pageIndex 7 of 5 becomes 5.
            // The next check lifts zero or negative values to 1.
            if (pageIndex > pageCount) {
                pageIndex = pageCount;
            }
            if (pageIndex <= 0) {
                pageIndex = 1;
            }
            object[] parts;
            string[] tail;
            // Mode 0 pages in ascending order of orderField and mode 1 in descending order. Any
            // other mode matches neither branch, and the method returns an empty string.
            if (pageTurningMode == 0) {
                // The first page needs no boundary subquery, so the user condition serves directly
                // as its WHERE clause.
                if (pageIndex == 1) {
                    parts = new object[9];
                    parts[0] = sql;
                    parts[1] = selectClause;
                    parts[2] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                    parts[3] = pageSize;
                    parts[4] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                    parts[5] = fieldList;
                    parts[6] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                    parts[7] = tableName;
                    parts[8] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                    sql = string.Concat(parts);
                    tail = new string[6];
                    tail[0] = sql;
                    tail[1] = condition;
                    tail[2] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                    tail[3] = orderField;
                    tail[4] = NativeRuntime.NativeLoader.DecodeString("IABBAFMAQwA=") /* " ASC" */;
                    tail[5] = orderSuffix;
                    sql = string.Concat(tail);
                } else {
                    // Later pages skip rows by key. The subquery takes the first (pageIndex - 1) *
                    // pageSize orderField values in ascending order, and the outer TOP pageSize
                    // keeps rows whose orderField is greater than the largest of them. Page 3 with
                    // pageSize 10 skips the first 20 values.
                    parts = new object[9];
                    parts[0] = sql;
                    parts[1] = selectClause;
                    parts[2] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                    parts[3] = pageSize;
                    parts[4] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                    parts[5] = fieldList;
                    parts[6] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                    parts[7] = tableName;
                    parts[8] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                    sql = string.Concat(parts);
                    // The outer WHERE holds the boundary comparison, so the subquery carries the
                    // full condition and the outer query receives it as andCondition. Both must
                    // filter the same rows, or the skipped values and the returned rows would come
                    // from different sets.
                    parts = new object[19];
                    parts[0] = sql;
                    parts[1] = NativeRuntime.NativeLoader.DecodeString("VwBIAEUAUgBFACAAKAA=") /* "WHERE (" */;
                    parts[2] = orderField;
                    // The comparison is strict, so a row whose orderField equals the boundary
                    // value is excluded; orderField values must be unique for no row to be passed
                    // over.
                    parts[3] = NativeRuntime.NativeLoader.DecodeString("IAA+ACAAKAAgAFMARQBMAEUAQwBUACAATQBBAFgAKAA=") /* " > ( SELECT MAX(" */;
                    parts[4] = orderColumn;
                    parts[5] = NativeRuntime.NativeLoader.DecodeString("KQAgAEYAUgBPAE0AIAAoAA==") /* ") FROM (" */;
                    parts[6] = selectClause;
                    parts[7] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                    // This is the number of values skipped before this page; with distinct set, it
                    // counts distinct orderField values.
                    parts[8] = (pageIndex - 1) * pageSize;
                    parts[9] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                    parts[10] = orderField;
                    parts[11] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                    parts[12] = tableName;
                    parts[13] = condition;
                    parts[14] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                    parts[15] = orderField;
                    parts[16] = NativeRuntime.NativeLoader.DecodeString("IABBAFMAQwA=") /* " ASC" */;
                    parts[17] = orderSuffix;
                    // Closes the derived table, aliased T, then the subquery's parenthesis and the
                    // parenthesis opened after WHERE.
                    parts[18] = NativeRuntime.NativeLoader.DecodeString("IAApACAAQQBTACAAVAAgACkAKQAgAA==") /* " ) AS T )) " */;
                    sql = string.Concat(parts);
                    tail = new string[6];
                    tail[0] = sql;
                    // andCondition is empty when there is no filter, which leaves only the
                    // boundary comparison.
                    tail[1] = andCondition;
                    tail[2] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                    tail[3] = orderField;
                    tail[4] = NativeRuntime.NativeLoader.DecodeString("IABBAFMAQwA=") /* " ASC" */;
                    tail[5] = orderSuffix;
                    sql = string.Concat(tail);
                }
            } else {
                // Mirrors mode 0 for descending order: the same text with DESC, and the boundary
                // uses MIN with a less-than test.
                if (pageTurningMode == 1) {
                    if (pageIndex == 1) {
                        parts = new object[9];
                        parts[0] = sql;
                        parts[1] = selectClause;
                        parts[2] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                        parts[3] = pageSize;
                        parts[4] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                        parts[5] = fieldList;
                        parts[6] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                        parts[7] = tableName;
                        parts[8] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                        sql = string.Concat(parts);
                        tail = new string[6];
                        tail[0] = sql;
                        tail[1] = condition;
                        tail[2] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                        tail[3] = orderField;
                        tail[4] = NativeRuntime.NativeLoader.DecodeString("IABEAEUAUwBDAA==") /* " DESC" */;
                        tail[5] = orderSuffix;
                        sql = string.Concat(tail);
                    } else {
                        parts = new object[9];
                        parts[0] = sql;
                        parts[1] = selectClause;
                        parts[2] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                        parts[3] = pageSize;
                        parts[4] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                        parts[5] = fieldList;
                        parts[6] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                        parts[7] = tableName;
                        parts[8] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                        sql = string.Concat(parts);
                        parts = new object[19];
                        parts[0] = sql;
                        parts[1] = NativeRuntime.NativeLoader.DecodeString("VwBIAEUAUgBFACAAKAA=") /* "WHERE (" */;
                        parts[2] = orderField;
                        // Descending pages start below the smallest value already shown. With
                        // values 50 down to 1 and pageSize 10, page 2 skips 50..41 (MIN 41) and
                        // returns 40..31.
                        parts[3] = NativeRuntime.NativeLoader.DecodeString("IAA8ACAAKAAgAFMARQBMAEUAQwBUACAATQBJAE4AKAA=") /* " < ( SELECT MIN(" */;
                        parts[4] = orderColumn;
                        parts[5] = NativeRuntime.NativeLoader.DecodeString("KQAgAEYAUgBPAE0AIAAoAA==") /* ") FROM (" */;
                        parts[6] = selectClause;
                        parts[7] = NativeRuntime.NativeLoader.DecodeString("IABUAE8AUAAgAA==") /* " TOP " */;
                        parts[8] = (pageIndex - 1) * pageSize;
                        parts[9] = NativeRuntime.NativeLoader.DecodeString("IAA=") /* " " */;
                        parts[10] = orderField;
                        parts[11] = NativeRuntime.NativeLoader.DecodeString("IABGAFIATwBNACAA") /* " FROM " */;
                        parts[12] = tableName;
                        parts[13] = condition;
                        parts[14] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                        parts[15] = orderField;
                        parts[16] = NativeRuntime.NativeLoader.DecodeString("IABEAEUAUwBDAA==") /* " DESC" */;
                        parts[17] = orderSuffix;
                        parts[18] = NativeRuntime.NativeLoader.DecodeString("IAApACAAQQBTACAAVAAgACkAKQAgAA==") /* " ) AS T )) " */;
                        sql = string.Concat(parts);
                        tail = new string[6];
                        tail[0] = sql;
                        tail[1] = andCondition;
                        tail[2] = NativeRuntime.NativeLoader.DecodeString("IABPAFIARABFAFIAIABCAFkAIAA=") /* " ORDER BY " */;
                        tail[3] = orderField;
                        tail[4] = NativeRuntime.NativeLoader.DecodeString("IABEAEUAUwBDAA==") /* " DESC" */;
                        tail[5] = orderSuffix;
                        sql = string.Concat(tail);
                    }
                }
            }
            return sql;
        }
    }
}
