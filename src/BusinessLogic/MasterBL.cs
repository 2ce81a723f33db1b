using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.Shared;
using Npgsql;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The work that every master's business object does on its own table: fetch, blank row, save,
    /// delete, key list and lookup. Each master names its table and key column, which the database
    /// numbers on insert. Values always reach SQL as parameters.
    /// </summary>
    public abstract class MasterBL
    {
        #region Class Members
        private readonly string tableName;
        private readonly string keyColumn;
        #endregion

        #region Class Method
        protected MasterBL(string tableName, string keyColumn)
        {
            this.tableName = tableName;
            this.keyColumn = keyColumn;
        }

        /// <summary>
        /// The record with this key, or null when no record has it.
        /// </summary>
        public DataRow GetMasterRow(Object masterID)
        {
            DataTable table = this.Fill("SELECT * FROM " + tableName + " WHERE " + keyColumn + " = @p0", masterID);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>
        /// A new blank row with the table's columns, not yet stored.
        /// </summary>
        public DataRow GetMasterRow()
        {
            return this.Fill("SELECT * FROM " + tableName + " WHERE false").NewRow();
        }

        public bool DeleteMaster(Object masterID)
        {
            return this.Execute("DELETE FROM " + tableName + " WHERE " + keyColumn + " = @p0 RETURNING " + keyColumn, masterID) != null;
        }

        /// <summary>
        /// A row without a key is inserted and receives the key that the database gives; a row
        /// with one is written back to its record. True when a record was written.
        /// </summary>
        public bool SaveMaster(DataRow masterRow)
        {
            List<string> columns = new List<string>();
            List<string> names = new List<string>();
            List<string> assignments = new List<string>();
            List<Object> values = new List<Object>();
            foreach (DataColumn column in masterRow.Table.Columns)
            {
                if (column.ColumnName == keyColumn)
                    continue;
                string name = "@p" + values.Count;
                columns.Add(QuoteName(column.ColumnName));
                names.Add(name);
                assignments.Add(QuoteName(column.ColumnName) + " = " + name);
                values.Add(masterRow[column]);
            }

            if (masterRow[keyColumn] == DBNull.Value)
            {
                string sql = "INSERT INTO " + tableName + " (" + string.Join(", ", columns) + ") VALUES ("
                    + string.Join(", ", names) + ") RETURNING " + keyColumn;
                masterRow[keyColumn] = this.Execute(sql, values.ToArray());
                return true;
            }
            string update = "UPDATE " + tableName + " SET " + string.Join(", ", assignments)
                + " WHERE " + keyColumn + " = @p" + values.Count + " RETURNING " + keyColumn;
            values.Add(masterRow[keyColumn]);
            return this.Execute(update, values.ToArray()) != null;
        }

        /// <summary>
        /// The key of every record, ordered by the column named, or by the key when none is named.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            string orderBy = string.IsNullOrEmpty(sortColumn) ? keyColumn : QuoteName(sortColumn);
            return this.Fill("SELECT " + keyColumn + " FROM " + tableName + " ORDER BY " + orderBy);
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// One table of the records whose columns equal every parameter; all records when there
        /// is none.
        /// </summary>
        protected DataSet GetLookUpData(DBParameters parameters)
        {
            List<string> conditions = new List<string>();
            List<Object> values = new List<Object>();
            foreach (KeyValuePair<string, Object> parameter in parameters)
            {
                conditions.Add(QuoteName(parameter.Key) + " = @p" + values.Count);
                values.Add(parameter.Value);
            }
            string sql = "SELECT * FROM " + tableName;
            if (conditions.Count > 0)
                sql += " WHERE " + string.Join(" AND ", conditions);
            DataSet lookUpData = new DataSet();
            lookUpData.Tables.Add(this.Fill(sql, values.ToArray()));
            return lookUpData;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The database named by the VMGOLD_CONNECTION setting, else the local one that start-db.sh
        /// makes.
        /// </summary>
        private static string ConnectionString()
        {
            return Environment.GetEnvironmentVariable("VMGOLD_CONNECTION")
                ?? "Host=localhost;Username=vmgold;Password=vmgold;Database=vmgold";
        }

        private static string QuoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Runs one statement and gives the first value it returns, null when it returns none.
        /// </summary>
        private Object Execute(string sql, params Object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString()))
            using (NpgsqlCommand command = CreateCommand(connection, sql, values))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private DataTable Fill(string sql, params Object[] values)
        {
            DataTable table = new DataTable(tableName);
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString()))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(CreateCommand(connection, sql, values)))
                adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// A command whose values are bound in order as @p0, @p1 and so on.
        /// </summary>
        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, Object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }
        #endregion
    }
}
