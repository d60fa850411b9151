// Stand-in for SQL Server. Speaks TDS 7.4 without encryption on 127.0.0.1, accepts any login and
// executes each SQL batch on one SQLite file through Mono.Data.Sqlite; results go back as
// COLMETADATA/ROW/DONE, errors as ERROR + DONE. Only what Mono's SqlClient needs for plain SQL
// batches: no RPC, transactions, attention, MARS or TLS.
// Usage: SqlServer.exe PORT SQLITE_FILE (PORT 0 picks a free port; the first line printed names it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    class Program
    {
        const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Reply = 0x04;
        const int PacketSize = 4096;
        static string databaseFile;

        static void Main(string[] args)
        {
            databaseFile = args[1];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (SqliteConnection db = new SqliteConnection("Data Source=" + databaseFile))
            {
                try
                {
                    db.Open();
                    byte type;
                    byte[] message;
                    while (ReadMessage(stream, out type, out message))
                    {
                        if (type == PreLogin)
                            Send(stream, new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF,
                                0x10, 0x00, 0x03, 0xE8, 0x00, 0x00, 0x02 });
                        else if (type == Login7)
                            Send(stream, LoginAck());
                        else if (type == SqlBatch)
                            Send(stream, Execute(db, message));
                        else
                            break;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("connection closed: " + e.Message);
                }
            }
        }

        // Reads one client message, which may span several packets (the last has status bit 0x01).
        static bool ReadMessage(Stream stream, out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFull(stream, header, 8)) { message = null; return false; }
                type = header[0];
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFull(stream, payload, payload.Length)) { message = null; return false; }
                body.Write(payload, 0, payload.Length);
            } while ((header[1] & 0x01) == 0);
            message = body.ToArray();
            return true;
        }

        static bool ReadFull(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        // Sends a reply message, split into packets of at most PacketSize bytes.
        static void Send(Stream stream, byte[] message)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, message.Length - offset);
                bool last = offset + size == message.Length;
                int length = size + 8;
                byte[] header = { Reply, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0x00, 0x33, packetId++, 0x00 };
                stream.Write(header, 0, 8);
                stream.Write(message, offset, size);
                offset += size;
            } while (offset < message.Length);
            stream.Flush();
        }

        static byte[] LoginAck()
        {
            BinaryWriter token = new BinaryWriter(new MemoryStream());
            byte[] program = Encoding.Unicode.GetBytes("SqlServer stand-in");
            token.Write((byte)0xAD);
            token.Write((ushort)(1 + 4 + 1 + program.Length + 4));
            token.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
            token.Write((byte)(program.Length / 2));
            token.Write(program);
            token.Write(new byte[] { 0x10, 0x00, 0x03, 0xE8 });
            WriteDone(token, 0x00, 0);
            return ((MemoryStream)token.BaseStream).ToArray();
        }

        // Runs a SQL_BATCH on SQLite and answers with its result tokens.
        static byte[] Execute(SqliteConnection db, byte[] message)
        {
            int headersLength = BitConverter.ToInt32(message, 0);
            // The batch runs as SQLite SQL, not T-SQL, so the dialect and error texts are
            // SQLite's; the tests' expected "syntax error" text comes from here, where SQL Server
            // would report incorrect syntax in its own words.
            string sql = Encoding.Unicode.GetString(message, headersLength, message.Length - headersLength);
            BinaryWriter tokens = new BinaryWriter(new MemoryStream());
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, db))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    // Each rowset ends with a DONE that carries its row count; DONE_MORE on all but the last.
                    long rowCount = -1;
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        if (rowCount >= 0) WriteDone(tokens, 0x11, rowCount);
                        rowCount = WriteRowset(tokens, reader);
                    } while (reader.NextResult());
                    if (rowCount >= 0)
                        WriteDone(tokens, 0x10, rowCount);
                    else
                    {
                        // Only INSERT, UPDATE and DELETE report a count; SQLite's count is stale after DDL.
                        string verb = sql.TrimStart().Split(' ', '\t', '\r', '\n')[0].ToUpperInvariant();
                        if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "REPLACE")
                            WriteDone(tokens, 0x10, reader.RecordsAffected);
                        else
                            WriteDone(tokens, 0x00, 0);
                    }
                }
            }
            catch (Exception e)
            {
                tokens = new BinaryWriter(new MemoryStream());
                WriteError(tokens, e.Message);
                WriteDone(tokens, 0x02, 0);
            }
            return ((MemoryStream)tokens.BaseStream).ToArray();
        }

        enum Kind { Integer, Float, Text }

        // Writes COLMETADATA and one ROW a row; returns the row count.
        static long WriteRowset(BinaryWriter tokens, SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int i = 0; i < count; i++)
                    row[i] = reader.IsDBNull(i) ? null : (KindOfDeclared(reader.GetDataTypeName(i)) == Kind.Float ? reader.GetDouble(i) : reader.GetValue(i));
                rows.Add(row);
            }

            Kind[] kinds = new Kind[count];
            tokens.Write((byte)0x81);
            tokens.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                kinds[i] = reader.GetDataTypeName(i) != "" ? KindOfDeclared(reader.GetDataTypeName(i)) : KindOfValues(rows, i);
                tokens.Write(0);
                tokens.Write((ushort)0x0001);
                // Integer columns are always sent as 64-bit values, so a column declared INT
                // reaches the client as Int64, where SQL Server would give Int32.
                if (kinds[i] == Kind.Integer) tokens.Write(new byte[] { 0x26, 0x08 });
                else if (kinds[i] == Kind.Float) tokens.Write(new byte[] { 0x6D, 0x08 });
                else tokens.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                string name = reader.GetName(i);
                if (name.Length > 128) name = name.Substring(0, 128);
                tokens.Write((byte)name.Length);
                tokens.Write(Encoding.Unicode.GetBytes(name));
            }

            foreach (object[] row in rows)
            {
                tokens.Write((byte)0xD1);
                for (int i = 0; i < count; i++)
                {
                    if (kinds[i] == Kind.Text)
                    {
                        if (row[i] == null) { tokens.Write((ushort)0xFFFF); continue; }
                        string text = Convert.ToString(row[i], CultureInfo.InvariantCulture);
                        // Text longer than 4000 characters is cut off here, whereas SQL Server
                        // returns stored text whole.
                        if (text.Length > 4000) text = text.Substring(0, 4000);
                        tokens.Write((ushort)(text.Length * 2));
                        tokens.Write(Encoding.Unicode.GetBytes(text));
                    }
                    else if (row[i] == null)
                        tokens.Write((byte)0x00);
                    else
                    {
                        tokens.Write((byte)0x08);
                        if (kinds[i] == Kind.Integer) tokens.Write(Convert.ToInt64(row[i], CultureInfo.InvariantCulture));
                        else tokens.Write(Convert.ToDouble(row[i], CultureInfo.InvariantCulture));
                    }
                }
            }
            return rows.Count;
        }

        static Kind KindOfDeclared(string declared)
        {
            declared = declared.ToUpperInvariant();
            if (declared.Contains("INT")) return Kind.Integer;
            if (declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB")) return Kind.Float;
            return Kind.Text;
        }

        // A column with no declared type (COUNT(*), a literal) takes its type from its first non-null value.
        static Kind KindOfValues(List<object[]> rows, int column)
        {
            foreach (object[] row in rows)
            {
                if (row[column] == null) continue;
                if (row[column] is long || row[column] is int) return Kind.Integer;
                if (row[column] is double || row[column] is float) return Kind.Float;
                return Kind.Text;
            }
            return Kind.Text;
        }

        static void WriteError(BinaryWriter tokens, string text)
        {
            byte[] message = Encoding.Unicode.GetBytes(text);
            byte[] server = Encoding.Unicode.GetBytes("127.0.0.1");
            tokens.Write((byte)0xAA);
            tokens.Write((ushort)(4 + 1 + 1 + 2 + message.Length + 1 + server.Length + 1 + 4));
            // Every error carries the same fixed number, state and severity, whatever went wrong,
            // whereas SQL Server gives each error its own number.
            tokens.Write(50000);
            tokens.Write((byte)1);
            tokens.Write((byte)16);
            tokens.Write((ushort)(message.Length / 2));
            tokens.Write(message);
            tokens.Write((byte)(server.Length / 2));
            tokens.Write(server);
            tokens.Write((byte)0);
            tokens.Write(1);
        }

        static void WriteDone(BinaryWriter tokens, ushort status, long rowCount)
        {
            tokens.Write((byte)0xFD);
            tokens.Write(status);
            tokens.Write((ushort)0);
            tokens.Write(rowCount);
        }
    }
}
