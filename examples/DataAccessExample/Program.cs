/*
 * Creates a lottery table, inserts two rows, and prints each row returned by DataAccess twice:
 * once reading columns by name and once by position.
 */
using System;
using DataAccessTier;

namespace DataAccessExample
{
    // Runs on the default configuration (connectionString and connectionType in App.config).
    class Program
    {
        static void Main()
        {
            DataAccess.ExecuteNonQuery("CREATE TABLE lottery (issue INT, numbers NVARCHAR(20), note NVARCHAR(50))");
            // One multi-row INSERT, so the printed count is the affected-row total: 2 here.
            int count = DataAccess.ExecuteNonQuery("INSERT INTO lottery VALUES (2026001, '3 5 7', '开奖'), (2026002, '1 2 9', NULL)");
            Console.WriteLine("inserted " + count + " rows");

            EntityDataCollection rows = DataAccess.ExecuteQuery("SELECT issue, numbers, note FROM lottery ORDER BY issue");
            for (int i = 0; i < rows.Count; i++)
            {
                EntityData row = rows[i];
                // The second row's note is NULL in the table, and ExecuteQuery turns DBNull into
                // null, so the ?? prints the word NULL.
                Console.WriteLine("by name: issue=" + row.GetDomain("issue") + " numbers=" + row.GetDomain("numbers") + " note=" + (row.GetDomain("note") ?? "NULL"));
                Console.Write("by position:");
                for (int j = 0; j < row.DomainCount; j++)
                {
                    Console.Write(" " + (row.GetDomain(j) ?? "NULL"));
                }
                Console.WriteLine();
            }
        }
    }
}
