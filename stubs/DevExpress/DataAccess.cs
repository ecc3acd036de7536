// Stand-in for DevExpress.DataAccess: ObjectDataSource (an object or list as a bindable list), SqlDataSource (SQL
// queries filled into a DataSet, bindable by query name), the SQL CE connection parameters and the query builder
// (a plain form listing the tables with an SQL text box). Connections come from SqlDataConnection.ConnectionFactory:
// it uses System.Data.SqlServerCe.SqlCeConnection when the stand-ins hold it, otherwise SQLite on the same file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DataAccess.ObjectBinding {
    public class ObjectDataSource : Component, IListSource {
        IList list = new object[0];
        public string Name { get; set; }
        /// <summary>An object, a list of objects, or a Type (an instance is created on Fill).</summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public void BeginUpdate() { }
        public void EndUpdate() { }

        public void Fill() {
            var ds = DataSource is Type t ? Activator.CreateInstance(t) : DataSource;
            // DataMember is read only as a property of the object, so naming a method, which
            // DevExpress also accepts, or a missing property gives an empty list.
            if (ds != null && !string.IsNullOrEmpty(DataMember)) ds = TypeDescriptor.GetProperties(ds)[DataMember]?.GetValue(ds);
            list = ds == null ? new object[0] : ds as IList ?? (ds is IEnumerable e && !(ds is string) ? e.Cast<object>().ToList() : (IList)new List<object> { ds });
        }

        bool IListSource.ContainsListCollection => false;
        IList IListSource.GetList() => list;
    }
}

namespace DevExpress.DataAccess.ConnectionParameters {
    public abstract class DataConnectionParametersBase { }

    public class MsSqlCEConnectionParameters : DataConnectionParametersBase {
        public MsSqlCEConnectionParameters() { }
        public MsSqlCEConnectionParameters(string fileName, string password) { FileName = fileName; Password = password; }
        public string FileName { get; set; }
        public string Password { get; set; }
    }
}

namespace DevExpress.DataAccess.Sql {
    public class SqlDataConnection {
        /// <summary>Makes the ADO.NET connection for connection parameters; replaceable.</summary>
        public static Func<DataConnectionParametersBase, DbConnection> ConnectionFactory = parameters => {
            if (!(parameters is MsSqlCEConnectionParameters ce)) throw new NotSupportedException(parameters?.GetType().Name);
            var sqlCe = typeof(SqlDataConnection).Assembly.GetType("System.Data.SqlServerCe.SqlCeConnection");
            if (sqlCe != null)
                return (DbConnection)Activator.CreateInstance(sqlCe, "Data Source=" + ce.FileName + (string.IsNullOrEmpty(ce.Password) ? "" : ";Password=" + ce.Password));
            // The SQLite fallback leaves out the password, so a file is opened without it.
            return new Mono.Data.Sqlite.SqliteConnection("Data Source=" + ce.FileName);
        };

        public SqlDataConnection(string name, DataConnectionParametersBase parameters) { Name = name; ConnectionParameters = parameters; }
        public string Name { get; set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
        public DbConnection CreateConnection() => ConnectionFactory(ConnectionParameters);
    }

    public class DBTable {
        public DBTable(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    /// <summary>The tables (and views) of a database.</summary>
    public class DBSchema {
        public DBSchema(DBTable[] tables) { Tables = tables; }
        public DBTable[] Tables { get; }

        internal static DBSchema Load(SqlDataConnection connection) {
            using (var c = connection.CreateConnection()) {
                c.Open();
                var names = c.GetSchema("Tables").Rows.Cast<DataRow>().Select(r => r["TABLE_NAME"].ToString())
                    .Where(n => !n.StartsWith("sqlite_")).OrderBy(n => n).ToArray();
                return new DBSchema(names.Select(n => new DBTable(n)).ToArray());
            }
        }
    }

    public abstract class SqlQuery {
        public string Name { get; set; }
        [Browsable(false)] public SqlDataSource DataSource { get; internal set; }
        internal abstract string GetSql();
        public override string ToString() => Name;
    }

    public class CustomSqlQuery : SqlQuery {
        public CustomSqlQuery() { }
        public CustomSqlQuery(string name, string sql) { Name = name; Sql = sql; }
        public string Sql { get; set; }
        internal override string GetSql() => Sql;
    }

    public class SqlQueryCollection : Collection<SqlQuery> {
        readonly SqlDataSource owner;
        internal SqlQueryCollection(SqlDataSource owner) { this.owner = owner; }
        protected override void InsertItem(int index, SqlQuery item) { item.DataSource = owner; base.InsertItem(index, item); }
    }

    /// <summary>Runs its queries on Fill; each result is a table named as its query, bound with DataMember = query name.</summary>
    public class SqlDataSource : Component, IListSource {
        readonly DataSet result = new DataSet("SqlDataSource");

        public SqlDataSource(DataConnectionParametersBase connectionParameters) : this("Connection", connectionParameters) { }
        public SqlDataSource(string connectionName, DataConnectionParametersBase connectionParameters) {
            Connection = new SqlDataConnection(connectionName, connectionParameters);
            Queries = new SqlQueryCollection(this);
        }
        public SqlDataConnection Connection { get; }
        public DataConnectionParametersBase ConnectionParameters => Connection.ConnectionParameters;
        public SqlQueryCollection Queries { get; }

        /// <summary>
        /// Query parameters are not supported: each query's SQL text runs as it stands, unlike
        /// DevExpress queries, which can carry parameters.
        /// </summary>
        public void Fill() {
            result.Tables.Clear();
            using (var c = Connection.CreateConnection()) {
                c.Open();
                foreach (var q in Queries) {
                    using (var cmd = c.CreateCommand()) {
                        cmd.CommandText = q.GetSql();
                        var table = new DataTable(q.Name);
                        using (var r = cmd.ExecuteReader()) table.Load(r);
                        result.Tables.Add(table);
                    }
                }
            }
        }

        bool IListSource.ContainsListCollection => true;
        IList IListSource.GetList() => ((IListSource)result).GetList();
    }
}

namespace DevExpress.DataAccess.UI.Sql {
    public class QueryBuilderEditQueryContext { }

    public delegate QueryBuilderRunnerBase QueryBuilderRunnerDelegate(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context);

    public abstract class QueryBuilderRunnerBase {
        protected QueryBuilderRunnerBase(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context) {
            Schema = dbSchema; Connection = connection; Context = context;
        }
        public DBSchema Schema { get; }
        public SqlDataConnection Connection { get; }
        public QueryBuilderEditQueryContext Context { get; }
        /// <summary>Lets the user edit the query; true when confirmed.</summary>
        public abstract bool Run(CustomSqlQuery query);
    }

    /// <summary>The query builder: the schema's tables (double-click inserts a SELECT) and the SQL text,
    /// with a preview of the result unless ShowPreview is overridden to false.</summary>
    public class QueryBuilderRunner : QueryBuilderRunnerBase {
        public QueryBuilderRunner(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context) : base(dbSchema, connection, context) { }
        protected virtual bool ShowPreview => true;

        public override bool Run(CustomSqlQuery query) {
            using (var f = new Form { Text = "Sorgu Oluşturucu", Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen }) {
                var tables = new ListBox { Dock = DockStyle.Left, Width = 220, DataSource = Schema?.Tables ?? new DBTable[0] };
                var sql = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, Text = query.Sql ?? "", Font = new Font(FontFamily.GenericMonospace, 10) };
                var grid = new DataGridView { Dock = DockStyle.Bottom, Height = 220, ReadOnly = true, Visible = false };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var ok = new Button { Text = "Tamam", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "İptal", DialogResult = DialogResult.Cancel };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                tables.DoubleClick += (s, e) => { if (tables.SelectedItem != null) sql.Text = "SELECT * FROM [" + tables.SelectedItem + "]"; };
                if (ShowPreview) {
                    var run = new Button { Text = "Önizleme", AutoSize = true };
                    run.Click += (s, e) => {
                        var ds = new SqlDataSource(Connection.Name, Connection.ConnectionParameters);
                        ds.Queries.Add(new CustomSqlQuery("Query", sql.Text));
                        try { ds.Fill(); grid.DataSource = ds; grid.DataMember = "Query"; grid.Visible = true; }
                        catch (Exception ex) { MessageBox.Show(ex.Message, "Hata"); }
                    };
                    buttons.Controls.Add(run);
                }
                f.Controls.AddRange(new Control[] { sql, tables, grid, buttons });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK) return false;
                query.Sql = sql.Text;
                return true;
            }
        }
    }

    public static class SqlDataSourceUIHelper {
        /// <summary>Opens the query builder on a new query and adds it to the data source when confirmed.</summary>
        public static bool AddQueryWithQueryBuilder(SqlDataSource dataSource, QueryBuilderEditQueryContext context, QueryBuilderRunnerDelegate createRunner) {
            var query = new CustomSqlQuery(dataSource.Queries.Any(q => q.Name == "Query") ? "Query" + (dataSource.Queries.Count + 1) : "Query", "");
            if (!createRunner(DBSchema.Load(dataSource.Connection), dataSource.Connection, context).Run(query)) return false;
            dataSource.Queries.Add(query);
            return true;
        }

        public static bool EditQueryWithQueryBuilder(SqlQuery query, QueryBuilderEditQueryContext context, QueryBuilderRunnerDelegate createRunner) {
            var connection = query.DataSource.Connection;
            return query is CustomSqlQuery custom && createRunner(DBSchema.Load(connection), connection, context).Run(custom);
        }
    }
}
