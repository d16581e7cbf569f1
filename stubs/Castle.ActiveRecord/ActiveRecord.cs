// Stand-in for Castle ActiveRecord, which no registry here serves: the mapping attributes, the starter and the
// record base that LandeRex uses, storing the records in SQLite through Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace Castle.ActiveRecord
{
    /// <summary>
    /// 映射到表的实体类.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActiveRecordAttribute : Attribute
    {
        public ActiveRecordAttribute(string table)
        {
            this.Table = table;
        }

        private string m_Table;

        public string Table
        {
            get { return m_Table; }
            set { m_Table = value; }
        }
    }

    /// <summary>
    /// 映射到列的属性, 列名缺省为属性名.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyAttribute : Attribute
    {
        public PropertyAttribute()
        {
        }

        public PropertyAttribute(string column)
        {
            this.Column = column;
        }

        private string m_Column;

        public string Column
        {
            get { return m_Column; }
            set { m_Column = value; }
        }
    }

    /// <summary>
    /// 主键属性.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// 初始化映射: 保存连接串, 建立缺少的表.
    /// </summary>
    public static class ActiveRecordStarter
    {
        private static string m_ConnectionString;

        /// <summary>
        /// Takes a plain connection string and creates each listed type's table when it is missing,
        /// with an autoincrementing integer key and other columns without a declared type. Castle
        /// ActiveRecord's Initialize instead takes a configuration source and builds tables only
        /// when CreateSchema is called.
        /// </summary>
        public static void Initialize(string connectionString, params Type[] types)
        {
            m_ConnectionString = connectionString;
            foreach (Type type in types)
            {
                string key = Key(type).Key;
                Execute(string.Format("CREATE TABLE IF NOT EXISTS {0} ({1})"
                    , Table(type)
                    , string.Join(", ", Columns(type).Keys.Select(column => column == key
                        ? column + " INTEGER PRIMARY KEY AUTOINCREMENT" : column)))
                    , null);
            }
        }

        internal static string Table(Type type)
        {
            return type.GetCustomAttribute<ActiveRecordAttribute>().Table;
        }

        /// <summary>
        /// 列名与属性, 含继承的属性.
        /// </summary>
        internal static Dictionary<string, PropertyInfo> Columns(Type type)
        {
            Dictionary<string, PropertyInfo> columns = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo property in type.GetProperties())
            {
                PropertyAttribute attribute = property.GetCustomAttribute<PropertyAttribute>();
                if (attribute != null || property.IsDefined(typeof(PrimaryKeyAttribute)))
                {
                    columns[attribute == null || attribute.Column == null ? property.Name : attribute.Column] = property;
                }
            }
            return columns;
        }

        internal static KeyValuePair<string, PropertyInfo> Key(Type type)
        {
            return Columns(type).First(column => column.Value.IsDefined(typeof(PrimaryKeyAttribute)));
        }

        internal static SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection(m_ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 执行语句, 实体的各列作为 @列名 参数.
        /// </summary>
        internal static object Execute(string sql, object entity)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                if (entity != null)
                {
                    foreach (KeyValuePair<string, PropertyInfo> column in Columns(entity.GetType()))
                    {
                        command.Parameters.AddWithValue("@" + column.Key, column.Value.GetValue(entity) ?? DBNull.Value);
                    }
                }
                return command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// 实体基类: 读取, 保存, 删除.
    /// </summary>
    public abstract class ActiveRecordBase<T> where T : class
    {
        /// <summary>
        /// Each call opens a new SQLite connection and maps columns by name. Castle ActiveRecord
        /// loads records through an NHibernate session, and its base class offers many more queries
        /// than the FindAll, Save and Delete here.
        /// </summary>
        public static T[] FindAll()
        {
            List<T> result = new List<T>();
            Dictionary<string, PropertyInfo> columns = ActiveRecordStarter.Columns(typeof(T));
            using (SqliteConnection connection = ActiveRecordStarter.Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM " + ActiveRecordStarter.Table(typeof(T));
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T entity = Activator.CreateInstance<T>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo property = columns[reader.GetName(i)];
                            if (!reader.IsDBNull(i))
                            {
                                property.SetValue(entity, Convert.ChangeType(reader.GetValue(i), property.PropertyType, CultureInfo.InvariantCulture));
                            }
                        }
                        result.Add(entity);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 主键为0时插入并取得新主键, 否则更新.
        /// </summary>
        public void Save()
        {
            string table = ActiveRecordStarter.Table(GetType());
            KeyValuePair<string, PropertyInfo> key = ActiveRecordStarter.Key(GetType());
            string[] columns = ActiveRecordStarter.Columns(GetType()).Keys.Where(column => column != key.Key).ToArray();
            if (Convert.ToInt64(key.Value.GetValue(this)) == 0)
            {
                object newKey = ActiveRecordStarter.Execute(string.Format("INSERT INTO {0} ({1}) VALUES ({2}) RETURNING {3}"
                    , table
                    , string.Join(", ", columns)
                    , string.Join(", ", columns.Select(column => "@" + column))
                    , key.Key)
                    , this);
                key.Value.SetValue(this, Convert.ChangeType(newKey, key.Value.PropertyType));
            }
            else
            {
                ActiveRecordStarter.Execute(string.Format("UPDATE {0} SET {1} WHERE {2} = @{2}"
                    , table
                    , string.Join(", ", columns.Select(column => column + " = @" + column))
                    , key.Key)
                    , this);
            }
        }

        public void Delete()
        {
            KeyValuePair<string, PropertyInfo> key = ActiveRecordStarter.Key(GetType());
            ActiveRecordStarter.Execute(string.Format("DELETE FROM {0} WHERE {1} = @{1}", ActiveRecordStarter.Table(GetType()), key.Key), this);
        }
    }
}
