/*
 * Declares the attributes and enums that models use to describe their mapping and form rules.
 * Entitybase reads KeyField and DataField to build its column list. BinderUtils reads DataField's
 * Required, MaxLength, MinLength and VType.
 */
using System;

namespace Grove.ORM {
    /// <summary>
    /// Insert treats Auto and Int32Identity on a non-Guid key as filled by the database and leaves
    /// that column out. A Guid key that is still empty gets Guid.NewGuid() whatever its KeyType.
    /// </summary>
    public enum UniqueType { Nonunique, Guid, Auto, Int32Identity }

    /// <summary>
    /// BinderUtils has a pattern for each value except None and Normal, which accept any text.
    /// </summary>
    public enum ValidType { None, Normal, Number, LetterNum, Url, IsURL, IsEmail, IsMobile, IsPostalcode, IsUserName }

    public enum TableJoinType { InnerJoin, LeftJoin, RightJoin }

    [AttributeUsage(AttributeTargets.Class)]
    public class DataTableAttribute : Attribute {
        public DataTableAttribute(string tableName) {
            TableName = tableName;
        }
        public string TableName { get; private set; }
    }

    /// <summary>
    /// The primary key column of a model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyFieldAttribute : Attribute {
        public KeyFieldAttribute(string name) {
            Name = name;
        }
        public string Name { get; private set; }
        public UniqueType KeyType { get; set; }
    }

    /// <summary>
    /// A column of a model with its form rules; with TableName of another table it is a joined field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataFieldAttribute : Attribute {
        public DataFieldAttribute(string name) {
            Name = name;
        }
        public string Name { get; private set; }
        public bool Required { get; set; }
        public string Descrip { get; set; }
        /// <summary>
        /// 0, the default, means no limit; the same holds for MinLength, and MinLength never fails
        /// empty text.
        /// </summary>
        public int MaxLength { get; set; }
        public int MinLength { get; set; }
        public ValidType VType { get; set; }
        /// <summary>
        /// Entitybase keeps such a property only when its own TableName ends with this value.
        /// </summary>
        public string TableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RelationFieldAttribute : Attribute {
        public RelationFieldAttribute(string field, string relatedField) {
            Field = field;
            RelatedField = relatedField;
        }
        public string Field { get; private set; }
        public string RelatedField { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RelationReflectAttribute : Attribute {
        public RelationReflectAttribute(string table, string relatedTable) {
            Table = table;
            RelatedTable = relatedTable;
        }
        public string Table { get; private set; }
        public string RelatedTable { get; private set; }
        public TableJoinType JoinType { get; set; }
    }
}
