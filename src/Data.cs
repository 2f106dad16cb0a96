/*
 * Runs a SQL query against the Jet database file apprate.mdb and returns the first column of each
 * row. A database error is shown in a message box, and the caller then still gets an exception, so
 * a failed query never returns a list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

namespace AppRate
{
    public class Data
    {
        public static List<object> Query(string sql)
        {
            try
            {
                using (OleDbConnection connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;" + "Data source=apprate.mdb"))
                {
                    using (OleDbCommand command = new OleDbCommand(sql, connection))
                    {
                        List<object> data = new List<object>();

                        connection.Open();
                        // CloseConnection closes the connection when the reader is disposed.
                        using (OleDbDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                            while (reader.Read())
                            {
                                // Only column 0 is kept, so SELECT name, score over 3 rows yields
                                // 3 names.
                                data.Add(reader[0]);
                            }

                        return data;
                    }
                }
            }
            catch (OleDbException e)
            {
                String errorMessages = "";

                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMessages += "Message : " + e.Errors[i]?.Message + "\n";
                }

                MessageBox.Show(errorMessages, "Database Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

            // Reached only after an OleDbException has been shown, since other exceptions pass
            // through unchanged.
            throw new Exception();
        }
    }
}
