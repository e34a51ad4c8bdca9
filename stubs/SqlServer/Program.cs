// A stand-in for Microsoft SQL Server, for DiversityScientificTerms on machines that have none.
// It speaks as much of the TDS protocol as the program's SqlClient uses (PRELOGIN without
// encryption, LOGIN7 for any SQL login, SQL batches and sp_executesql) and hands every statement
// on to PostgreSQL through Npgsql, which does the real work. The few differences of dialect that
// the program's SQL meets are translated in Translate and ColumnName.
// Usage: SqlServer [port] [Npgsql connection string without a database]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Npgsql;

// Accepts TCP clients and runs a Session for each on its own task. A Session reads each client
// message in turn and answers with tokens from TokenWriter, split into packets of the size the
// client asked for at login. Each Session queries PostgreSQL through a connection of its own to
// the database named at login.
int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string postgres = args.Length > 1 ? args[1] : "Host=127.0.0.1;Port=54329;Username=postgres";
// Only the loopback address is bound, so only clients on the same machine can connect, unlike SQL
// Server, which can accept them from other machines.
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client, postgres).Run());
}

class Session
{
    const byte SqlBatch = 0x01, Rpc = 0x03, Result = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly string postgres;
    NpgsqlConnection connection;
    int packetSize = 4096;

    public Session(TcpClient client, string postgres)
    {
        this.client = client;
        this.stream = client.GetStream();
        this.postgres = postgres;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                (byte type, byte[] message) = ReadMessage();
                switch (type)
                {
                    case PreLogin: Send(PreLoginResponse()); break;
                    case Login7: Send(Login(message)); break;
                    case SqlBatch: Send(Execute(Encoding.Unicode.GetString(message, AllHeaders(message), message.Length - AllHeaders(message)), new List<NpgsqlParameter>(), false)); break;
                    case Rpc: Send(Procedure(message)); break;
                    case Attention:
                        // An attention is only acknowledged: the batch before it has already run
                        // to the end, whereas SQL Server cancels the batch that is running.
                        TokenWriter w = new TokenWriter();
                        w.Done(0xFD, DoneAttention, 0);
                        Send(w.ToArray());
                        break;
                }
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        finally
        {
            connection?.Dispose();
            client.Dispose();
        }
    }

    #region Packets

    (byte, byte[]) ReadMessage()
    {
        MemoryStream message = new MemoryStream();
        byte type, status;
        do
        {
            byte[] header = ReadExactly(8);
            type = header[0];
            status = header[1];
            message.Write(ReadExactly(((header[2] << 8) | header[3]) - 8));
        }
        while ((status & 0x01) == 0);
        return (type, message.ToArray());
    }

    byte[] ReadExactly(int count)
    {
        byte[] buffer = new byte[count];
        stream.ReadExactly(buffer, 0, count);
        return buffer;
    }

    void Send(byte[] tokens)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int length = Math.Min(packetSize - 8, tokens.Length - offset);
            bool last = offset + length == tokens.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = Result;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = id++;
            Array.Copy(tokens, offset, packet, 8, length);
            stream.Write(packet);
            offset += length;
        }
        while (offset < tokens.Length);
    }

    static int AllHeaders(byte[] message) => BitConverter.ToInt32(message, 0);

    #endregion

    #region Login

    static byte[] PreLoginResponse()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then their data
        byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        MemoryStream m = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            m.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
            offset += options[i].Length;
        }
        m.WriteByte(0xFF);
        foreach (byte[] option in options)
            m.Write(option);
        return m.ToArray();
    }

    byte[] Login(byte[] message)
    {
        // Sign-in is not rebuilt: any SQL login is accepted; only the database is taken.
        packetSize = BitConverter.ToInt32(message, 8);
        string database = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), 2 * BitConverter.ToUInt16(message, 70));
        TokenWriter w = new TokenWriter();
        try
        {
            connection = new NpgsqlConnection(postgres + ";Database=" + database);
            connection.Open();
        }
        catch (Exception e)
        {
            w.Error(4060, e.Message);
            w.Done(0xFD, DoneError, 0);
            return w.ToArray();
        }
        w.EnvChange(1, database);
        w.EnvChange(4, packetSize.ToString());
        w.Write((byte)0xE3);
        w.UInt16(3 + TokenWriter.Collation.Length);
        w.Write((byte)7);
        w.Write((byte)TokenWriter.Collation.Length);
        w.Write(TokenWriter.Collation);
        w.Write((byte)0);
        byte[] program = Encoding.Unicode.GetBytes("SQL Server stand-in");
        w.Write((byte)0xAD);
        w.UInt16(1 + 4 + 1 + program.Length + 4);
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        w.Write((byte)(program.Length / 2));
        w.Write(program);
        w.Write(new byte[] { 16, 0, 0, 0 });
        w.Done(0xFD, 0, 0);
        return w.ToArray();
    }

    #endregion

    #region Requests

    byte[] Procedure(byte[] message)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(message));
        r.BaseStream.Position = AllHeaders(message);
        ushort nameLength = r.ReadUInt16();
        string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(r.ReadBytes(2 * nameLength));
        r.ReadUInt16();
        List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
        while (r.BaseStream.Position < message.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
            r.ReadByte();
            parameters.Add(new NpgsqlParameter(name, ReadValue(r) ?? DBNull.Value));
        }
        // Only sp_executesql runs here; every other procedure name gets error 2812, which SQL
        // Server gives only for a procedure that does not exist.
        if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || parameters.Count == 0)
        {
            TokenWriter w = new TokenWriter();
            w.Error(2812, "Could not find stored procedure '" + procedure + "'.");
            w.Done(0xFE, DoneError, 0);
            return w.ToArray();
        }
        // @stmt, @params (the declarations, which the values below carry themselves), the values
        return Execute((string)parameters[0].Value, parameters.GetRange(Math.Min(2, parameters.Count), Math.Max(0, parameters.Count - 2)), true);
    }

    /// <summary>
    /// A value of the types the program binds: int, bit and nvarchar; NULL comes back as null.
    /// </summary>
    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0)
                    return null;
                byte[] value = r.ReadBytes(length);
                if (type == 0x68)
                    return value[0] != 0;
                return length switch { 1 => value[0], 2 => BitConverter.ToInt16(value), 4 => BitConverter.ToInt32(value), _ => (object)BitConverter.ToInt64(value) };
            case 0xE7: // NVARCHAR
                ushort maxLength = r.ReadUInt16();
                r.ReadBytes(5);
                if (maxLength != 0xFFFF)
                {
                    ushort size = r.ReadUInt16();
                    return size == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(size));
                }
                // nvarchar(max): a total length, then chunks up to one of length 0
                if (r.ReadUInt64() == ulong.MaxValue)
                    return null;
                MemoryStream text = new MemoryStream();
                for (uint chunk = r.ReadUInt32(); chunk > 0; chunk = r.ReadUInt32())
                    text.Write(r.ReadBytes((int)chunk));
                return Encoding.Unicode.GetString(text.ToArray());
            default:
                // Parameters of other types, such as datetime or decimal, which SQL Server
                // accepts, are refused here.
                throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
        }
    }

    /// <summary>
    /// Runs a batch on PostgreSQL: each result set goes back as COLMETADATA, ROW and DONE tokens,
    /// the last DONE with the count of the rows that it changed; an error as an ERROR token.
    /// </summary>
    byte[] Execute(string sql, List<NpgsqlParameter> parameters, bool procedure)
    {
        TokenWriter w = new TokenWriter();
        byte done = procedure ? (byte)0xFE : (byte)0xFD;
        try
        {
            using NpgsqlCommand command = new NpgsqlCommand(Translate(sql), connection);
            command.Parameters.AddRange(parameters.ToArray());
            using NpgsqlDataReader reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0)
                    continue;
                w.ColumnMetadata(reader, sql);
                long rows = 0;
                while (reader.Read())
                {
                    w.Row(reader);
                    rows++;
                }
                w.Done(procedure ? (byte)0xFF : (byte)0xFD, DoneMore | DoneCount, rows);
            }
            while (reader.NextResult());
            reader.Close();
            // A current command other than SELECT lets the client count the changed rows.
            w.Done(done, reader.RecordsAffected >= 0 ? DoneCount : (ushort)0, Math.Max(0, reader.RecordsAffected), 0);
        }
        catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException || e is NotSupportedException)
        {
            w = new TokenWriter();
            // Every failure comes back as error 50000 with severity 16, whereas SQL Server gives
            // each error its own number and severity.
            w.Error(50000, (e as PostgresException)?.MessageText ?? e.Message);
            w.Done(done, DoneError, 0);
        }
        return w.ToArray();
    }

    #endregion

    #region Dialect

    /// <summary>
    /// SQL Server sorts NULL first in ascending order and last in descending order, PostgreSQL the other way round.
    /// </summary>
    static string Translate(string sql)
    {
        return Regex.Replace(sql, @"\bORDER\s+BY\s+([^;()]+?)(\s*)(?=;|$)", m =>
        {
            List<string> items = new List<string>();
            foreach (string item in m.Groups[1].Value.Split(','))
                items.Add(item.Trim() + (Regex.IsMatch(item, @"\bDESC\s*$", RegexOptions.IgnoreCase) ? " NULLS LAST" : " NULLS FIRST"));
            return "ORDER BY " + string.Join(", ", items) + m.Groups[2].Value;
        }, RegexOptions.IgnoreCase | RegexOptions.Singleline);
    }

    /// <summary>
    /// PostgreSQL gives unquoted names back in lower case: a column gets the spelling that the statement uses for it.
    /// </summary>
    public static string ColumnName(string name, string sql)
    {
        if (name == "?column?")
            return "";
        Match m = Regex.Match(sql, @"(?<![\w@])" + Regex.Escape(name) + @"(?!\w)", RegexOptions.IgnoreCase);
        return m.Success ? m.Value : name;
    }

    #endregion
}

class TokenWriter : BinaryWriter
{
    // Latin1_General, case-insensitive: what nvarchar columns and the session announce
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public TokenWriter() : base(new MemoryStream(), Encoding.Unicode) { }

    public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();

    public void UInt16(int value) => Write((ushort)value);

    void BVarChar(string value)
    {
        Write((byte)value.Length);
        Write(Encoding.Unicode.GetBytes(value));
    }

    public void EnvChange(byte type, string value)
    {
        Write((byte)0xE3);
        UInt16(3 + 2 * value.Length);
        Write(type);
        BVarChar(value);
        Write((byte)0);
    }

    public void Done(byte token, ushort status, long count, ushort command = 0xC1)
    {
        Write(token);
        Write(status);
        Write(command);
        Write(count);
    }

    public void Error(int number, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = Encoding.Unicode.GetBytes("stand-in");
        Write((byte)0xAA);
        UInt16(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4);
        Write(number);
        Write((byte)1);
        Write((byte)16);
        UInt16(message.Length);
        Write(text);
        BVarChar("stand-in");
        Write((byte)0);
        // The line number is always 1 and the server name is fixed, whereas SQL Server reports the
        // failing line of the batch and its own name.
        Write(1);
    }

    /// <summary>
    /// int, bigint and smallint as INTN, boolean as BITN, double as FLTN, everything else as nvarchar(max)
    /// </summary>
    static (byte type, byte length) TypeOf(Type type) =>
        type == typeof(short) ? ((byte)0x26, (byte)2) :
        type == typeof(int) ? ((byte)0x26, (byte)4) :
        type == typeof(long) ? ((byte)0x26, (byte)8) :
        type == typeof(bool) ? ((byte)0x68, (byte)1) :
        type == typeof(double) ? ((byte)0x6D, (byte)8) :
        ((byte)0xE7, (byte)0);

    public void ColumnMetadata(NpgsqlDataReader reader, string sql)
    {
        Write((byte)0x81);
        UInt16(reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            (byte type, byte length) = TypeOf(reader.GetFieldType(i));
            Write(0);
            UInt16(0x0001 | 0x0008);
            Write(type);
            if (type == 0xE7)
            {
                UInt16(0xFFFF);
                Write(Collation);
            }
            else
                Write(length);
            BVarChar(Session.ColumnName(reader.GetName(i), sql));
        }
    }

    public void Row(NpgsqlDataReader reader)
    {
        Write((byte)0xD1);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            (byte type, byte length) = TypeOf(reader.GetFieldType(i));
            bool isNull = reader.IsDBNull(i);
            if (type == 0xE7)
            {
                if (isNull)
                {
                    Write(ulong.MaxValue);
                    continue;
                }
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture));
                Write((ulong)text.Length);
                if (text.Length > 0)
                {
                    Write(text.Length);
                    Write(text);
                }
                Write(0);
                continue;
            }
            Write(isNull ? (byte)0 : length);
            if (isNull)
                continue;
            object value = reader.GetValue(i);
            switch (value)
            {
                case short s: Write(s); break;
                case int n: Write(n); break;
                case long l: Write(l); break;
                case bool b: Write(b); break;
                case double d: Write(d); break;
            }
        }
    }
}
