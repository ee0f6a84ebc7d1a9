/*
 * Opens a new PostgreSQL connection on every call, from the RenroNo connection string, with the
 * database replaced by RENRONO_DB when that variable is set. It runs the function inside one
 * transaction. The first reader decides the shape of the result: a single refcursor column is read
 * as a list of cursor names, and each cursor is fetched after that reader closes. Tables are added
 * in the order the cursors are named, so callers index them by position.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace DL_RENRONO
{
    // Calls a stored function of schema.sql by name with its values as parameters. A function
    // that returns refcursors gives one table per cursor, any other gives its rows as one table.
    public static class SqlHelper
    {
        public static DataSet ExecuteDataset(string procedure, params object[] values)
        {
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["RenroNo"].ConnectionString);
            // The test command starts the site on the tests' own database.
            builder.Database = Environment.GetEnvironmentVariable("RENRONO_DB") ?? builder.Database;
            DataSet ds = new DataSet();
            using (NpgsqlConnection con = new NpgsqlConnection(builder.ConnectionString))
            {
                con.Open();
                using (NpgsqlTransaction tran = con.BeginTransaction())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand("", con, tran);
                    // Placeholders @p0, @p1… pair with the parameters p0, p1…, so values bind by
                    // position: ExecuteDataset("f", a, b) runs select * from f(@p0,@p1).
                    List<string> names = new List<string>();
                    for (int i = 0; i < values.Length; i++)
                    {
                        names.Add("@p" + i);
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    }
                    cmd.CommandText = "select * from " + procedure + "(" + string.Join(",", names) + ")";
                    List<string> cursors = new List<string>();
                    using (NpgsqlDataReader rd = cmd.ExecuteReader())
                    {
                        // All the cursor names are collected first because this reader must close
                        // before the fetch commands can run on the same connection.
                        if (rd.FieldCount == 1 && rd.GetDataTypeName(0) == "refcursor")
                        {
                            while (rd.Read())
                            {
                                cursors.Add(rd.GetString(0));
                            }
                        }
                        else
                        {
                            ds.Tables.Add(Read(rd));
                        }
                    }
                    // Fetches run inside the same transaction because PostgreSQL closes these
                    // cursors when the transaction ends. A fetch after Commit would find no
                    // cursor.
                    foreach (string cursor in cursors)
                    {
                        using (NpgsqlDataReader rd = new NpgsqlCommand("fetch all in \"" + cursor + "\"", con, tran).ExecuteReader())
                        {
                            ds.Tables.Add(Read(rd));
                        }
                    }
                    tran.Commit();
                }
            }
            return ds;
        }

        /// <summary>
        /// Builds the columns from the reader's names and .NET types, then copies each row's values
        /// as they are, so SQL nulls arrive as DBNull.
        /// </summary>
        private static DataTable Read(NpgsqlDataReader rd)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < rd.FieldCount; i++)
            {
                table.Columns.Add(rd.GetName(i), rd.GetFieldType(i));
            }
            while (rd.Read())
            {
                object[] row = new object[rd.FieldCount];
                rd.GetValues(row);
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
