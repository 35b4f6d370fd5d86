// Stand-in for SQL Server, which can't be had here. It answers Mono's System.Data.SqlClient over TDS 7.4
// on 127.0.0.1:1433 (pre-login without encryption, any login, SQL batches and sp_executesql calls) and
// hands every statement to one in-memory SQLite database, loaded at start from a T-SQL script:
// src/App_Data/Marina.sql, or the one named on the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

class Program
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly SqliteConnection Db = new SqliteConnection("Data Source=:memory:");

    static void Main(string[] args)
    {
        string script = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "../../../../../src/App_Data/Marina.sql");
        Db.Open();
        using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), Db))
            cmd.ExecuteNonQuery();
        TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433 with " + Path.GetFullPath(script));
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
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    TokenWriter w = new TokenWriter();
                    // Messages of any other type get only an empty reply with no tokens, while SQL
                    // Server acts on them, as it does for attention requests.
                    if (type == 0x12) PreLogin(w);
                    else if (type == 0x10) LoginAck(w);
                    else if (type == 0x01) Batch(w, message);
                    else if (type == 0x03) Rpc(w, message);
                    Send(stream, 0x04, w.ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    // A message is one or more packets; the last one has the end-of-message bit in its status.
    static byte[] ReadMessage(Stream stream, out byte type)
    {
        MemoryStream body = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFull(stream, header, 8)) return null;
            type = header[0];
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFull(stream, data, data.Length)) return null;
            body.Write(data, 0, data.Length);
        } while ((header[1] & 0x01) == 0);
        return body.ToArray();
    }

    static bool ReadFull(Stream stream, byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0) return false;
        return true;
    }

    static void Send(Stream stream, byte type, byte[] data)
    {
        const int size = 4096 - 8;
        byte packetId = 1;
        for (int offset = 0; ; offset += size)
        {
            int length = Math.Min(size, data.Length - offset);
            bool last = offset + size >= data.Length;
            byte[] header = { type, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(data, offset, length);
            if (last) return;
        }
    }

    static void PreLogin(TokenWriter w)
    {
        // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS; then their data.
        byte[] options = { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF };
        w.Bytes(options);
        w.Bytes(new byte[] { 16, 0, 0, 0, 0, 0, 2, 0, 0 });
    }

    static void LoginAck(TokenWriter w)
    {
        // Every login gets this acknowledgement without any check of name or password, unlike SQL
        // Server, which rejects unknown logins.
        byte[] name = Encoding.Unicode.GetBytes("Marina SQL stand-in");
        w.Byte(0xAD);
        w.UShort(1 + 4 + 1 + name.Length + 4);
        w.Byte(1);
        w.Bytes(new byte[] { 0x74, 0, 0, 4 });
        w.Byte((byte)(name.Length / 2));
        w.Bytes(name);
        w.Bytes(new byte[] { 16, 0, 0, 0 });
        // ENVCHANGE: the server's collation, which the client writes its nvarchar parameters with.
        w.Bytes(new byte[] { 0xE3, 8, 0, 7, 5 });
        w.Bytes(Collation);
        w.Byte(0);
        w.Done(0, 0);
    }

    static int AllHeadersLength(byte[] message)
    {
        return BitConverter.ToInt32(message, 0);
    }

    // A SQL batch: the statement text after the headers.
    static void Batch(TokenWriter w, byte[] message)
    {
        int headers = AllHeadersLength(message);
        Execute(w, Encoding.Unicode.GetString(message, headers, message.Length - headers), null);
    }

    // An RPC request for sp_executesql: the statement, the parameter declarations, then the parameters.
    static void Rpc(TokenWriter w, byte[] message)
    {
        Reader r = new Reader(message, AllHeadersLength(message));
        int nameLength = r.UShort();
        if (nameLength == 0xFFFF) r.UShort(); else r.Skip(nameLength * 2);
        r.UShort();
        List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
        while (!r.End)
        {
            string name = r.Text(r.Byte());
            r.Byte();
            parameters.Add(new KeyValuePair<string, object>(name, r.Value()));
        }
        // Only sp_executesql is served. The procedure name is skipped unread, and the first two
        // parameters are taken as the statement and the declarations, where SQL Server would run
        // whichever procedure is named.
        Execute(w, (string)parameters[0].Value, parameters.Skip(2));
    }

    static void Execute(TokenWriter w, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
    {
        lock (Db)
        {
            try
            {
                // The text runs as SQLite's dialect rather than T-SQL, so statements that SQL
                // Server accepts can fail here.
                using (SqliteCommand cmd = new SqliteCommand(sql, Db))
                {
                    if (parameters != null)
                        foreach (KeyValuePair<string, object> p in parameters)
                            cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount == 0) continue;
                            List<object[]> rows = new List<object[]>();
                            while (reader.Read())
                            {
                                object[] row = new object[reader.FieldCount];
                                reader.GetValues(row);
                                rows.Add(row);
                            }
                            w.Table(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(), rows);
                            w.Done(0x11, rows.Count);
                        } while (reader.NextResult());
                        w.Done(0x10, Math.Max(reader.RecordsAffected, 0));
                    }
                }
            }
            catch (SqliteException e)
            {
                // Every failure goes out as error 50000 with severity 16, state 1 and SQLite's
                // message, not SQL Server's own error numbers.
                w.Error(e.Message);
                w.Done(0x02, 0);
            }
        }
    }

    class Reader
    {
        readonly byte[] data;
        int pos;
        public Reader(byte[] data, int pos) { this.data = data; this.pos = pos; }
        public bool End { get { return pos >= data.Length; } }
        public byte Byte() { return data[pos++]; }
        public int UShort() { pos += 2; return BitConverter.ToUInt16(data, pos - 2); }
        public void Skip(int count) { pos += count; }
        public string Text(int chars) { pos += chars * 2; return Encoding.Unicode.GetString(data, pos - chars * 2, chars * 2); }

        // A parameter's TYPE_INFO and value: the types that the site's pages send.
        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN: int or bigint
                    Byte();
                    int size = Byte();
                    pos += size;
                    return size == 0 ? null : size == 8 ? BitConverter.ToInt64(data, pos - 8) : (object)BitConverter.ToInt32(data, pos - 4);
                case 0xE7: // NVARCHAR
                    Skip(2 + 5);
                    int length = UShort();
                    return length == 0xFFFF ? null : Text(length / 2);
                default:
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }
    }

    class TokenWriter
    {
        readonly MemoryStream buffer = new MemoryStream();
        public void Byte(byte b) { buffer.WriteByte(b); }
        public void Bytes(byte[] b) { buffer.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public byte[] ToArray() { return buffer.ToArray(); }
        void BText(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void Done(int status, long count)
        {
            Byte(0xFD); UShort(status); UShort(0xC1); Bytes(BitConverter.GetBytes(count));
        }

        public void Error(string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            Byte(0xAA);
            UShort(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4);
            Bytes(BitConverter.GetBytes(50000)); Byte(1); Byte(16);
            UShort(message.Length); Bytes(text);
            Byte(0); Byte(0); Bytes(BitConverter.GetBytes(1));
        }

        // Column types come from each column's first value: integers as bigint, reals as float, the rest as nvarchar.
        public void Table(string[] names, List<object[]> rows)
        {
            Type[] types = names.Select((n, i) => rows.Select(r => r[i]).FirstOrDefault(v => v != DBNull.Value)?.GetType()).ToArray();
            Byte(0x81); UShort(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                Bytes(new byte[] { 0, 0, 0, 0, 1, 0 }); // user type; flags: nullable
                // SQL Server sends each column's declared type, while here a column that holds
                // only NULLs goes out as nvarchar.
                if (types[i] == typeof(long)) { Byte(0x26); Byte(8); }        // INTN, as bigint
                else if (types[i] == typeof(double)) { Byte(0x6D); Byte(8); } // FLTN, as float
                else { Byte(0xE7); UShort(8000); Bytes(Collation); }         // NVARCHAR
                BText(names[i]);
            }
            foreach (object[] row in rows)
            {
                Byte(0xD1);
                for (int i = 0; i < names.Length; i++)
                {
                    object v = row[i];
                    if (types[i] == typeof(long) || types[i] == typeof(double))
                    {
                        if (v == DBNull.Value) Byte(0);
                        else { Byte(8); Bytes(v is long l ? BitConverter.GetBytes(l) : BitConverter.GetBytes((double)v)); }
                    }
                    else if (v == DBNull.Value) UShort(0xFFFF);
                    else { byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)); UShort(text.Length); Bytes(text); }
                }
            }
        }
    }
}
