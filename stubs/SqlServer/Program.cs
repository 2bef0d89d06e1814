// Stand-in for SQL Server: listens on 127.0.0.1 at the port given on the command line and speaks
// as much of TDS 7.4 as System.Data.SqlClient and LINQ to SQL need for this library: PRELOGIN,
// LOGIN7, SQL batches, sp_executesql calls and transaction requests. Each statement runs on SQLite.
// Usage: SqlServer <port> <schema.sql>
using System.Net;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn;

var db = new Database(args[1]);
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, db).Run()) { IsBackground = true }.Start();
}

/// <summary>One client connection.</summary>
sealed class TdsSession(TcpClient client, Database db)
{
    const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Login7 = 0x10, TransactionManager = 0x0E, PreLogin = 0x12;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    const byte CmdSelect = 0xC1, CmdDml = 0xC3;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime SqlBaseDate = new DateTime(1900, 1, 1);
    static readonly Lock DatabaseLock = new();
    static long _lastTransaction;

    readonly NetworkStream _stream = client.GetStream();
    long _transaction;

    public void Run()
    {
        try
        {
            for (var (type, message) = Receive(); message != null; (type, message) = Receive())
            {
                var reply = new TokenWriter();
                switch (type)
                {
                    case PreLogin: WritePreLogin(reply); break;
                    case Login7: WriteLogin(reply); break;
                    case Batch: Execute(reply, Encoding.Unicode.GetString(message.AsSpan(HeadersLength(message))), []); break;
                    case Rpc: ExecuteRpc(reply, message); break;
                    case TransactionManager: Transaction(reply, message); break;
                    default: reply.Done(0, 0, 0); break;
                }
                Send(reply.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
        finally
        {
            if (_transaction != 0) lock (DatabaseLock) db.Run("ROLLBACK");
            client.Close();
        }
    }

    /// <summary>Reads one message, packet by packet, up to the packet marked end of message.</summary>
    (byte Type, byte[] Message) Receive()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return (0, null);
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(payload)) return (0, null);
            message.Write(payload);
            if ((header[1] & 0x01) != 0) return (header[0], message.ToArray());
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = _stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    /// <summary>Sends a reply in packets of at most 4096 bytes.</summary>
    void Send(byte[] data)
    {
        // Packets are always cut at 4096 bytes, and no packet-size ENVCHANGE is sent at login. SQL
        // Server instead uses the packet size the client asked for in LOGIN7.
        const int size = 4096 - 8;
        byte packetId = 1;
        for (int offset = 0; offset == 0 || offset < data.Length; offset += size)
        {
            int length = Math.Min(size, data.Length - offset);
            bool last = offset + length >= data.Length;
            _stream.Write([Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0]);
            _stream.Write(data, offset, length);
        }
    }

    static int HeadersLength(byte[] message) => BitConverter.ToInt32(message, 0);

    static void WritePreLogin(TokenWriter reply)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID and MARS, then their data.
        byte[][] options = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            reply.Bytes((byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length);
            offset += options[i].Length;
        }
        reply.Bytes(0xFF);
        foreach (var option in options) reply.Bytes(option);
    }

    static void WriteLogin(TokenWriter reply)
    {
        // Any LOGIN7 is accepted: its contents, user name and password included, are never read,
        // and the reply always names the same database. SQL Server checks the credentials and
        // switches to the requested database.
        reply.EnvChange(1, Encoding.Unicode.GetBytes("OOS_MVC_AD"), 10, []);
        reply.EnvChange(7, Collation, 5, []);
        var ack = new TokenWriter();
        ack.Bytes(0x01, 0x74, 0x00, 0x00, 0x04);
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(10, 50, 0x06, 0x40);
        reply.Bytes(0xAD).UShort(ack.Length).Bytes(ack.ToArray());
        reply.Done(0, 0, 0);
    }

    /// <summary>sp_executesql: the statement, its declarations, then the typed parameters.</summary>
    void ExecuteRpc(TokenWriter reply, byte[] message)
    {
        var reader = new TdsReader(message, HeadersLength(message));
        // A procedure is recognised only by ID 10. A named procedure or any other ID gets an
        // error, whereas SQL Server runs it.
        if (reader.UShort() != 0xFFFF || reader.UShort() != 10)
        {
            reply.Error("Only sp_executesql is supported.");
            return;
        }
        reader.UShort();
        var parameters = new List<(string, object)>();
        while (reader.More && reader.Peek() != 0x80)
        {
            string name = reader.BVarChar();
            reader.Byte();
            parameters.Add((name, reader.TypedValue()));
        }
        Execute(reply, (string)parameters[0].Item2, parameters.Skip(2));
    }

    void Execute(TokenWriter reply, string sql, IEnumerable<(string, object)> parameters)
    {
        List<ResultSet> results;
        int affected;
        try
        {
            lock (DatabaseLock) (results, affected) = db.Execute(sql, parameters);
        }
        catch (Exception ex)
        {
            reply.Error(ex.Message);
            return;
        }
        foreach (var result in results)
        {
            reply.ColumnMetadata(result.Names, result.Types);
            foreach (var row in result.Rows) reply.Row(result.Types, row);
            reply.Done(DoneMore | DoneCount, CmdSelect, result.Rows.Count);
        }
        reply.Done(affected < 0 ? (ushort)0 : DoneCount, CmdDml, Math.Max(affected, 0));
    }

    /// <summary>Begin (5), commit (7) and rollback (8) of a local transaction.</summary>
    void Transaction(TokenWriter reply, byte[] message)
    {
        var request = new TdsReader(message, HeadersLength(message)).UShort();
        var descriptor = new byte[8];
        try
        {
            lock (DatabaseLock)
            {
                // Only begin, commit and rollback act on the database. Other requests, such as a
                // save point (9), still get a plain DONE here, while SQL Server carries them out.
                if (request == 5)
                {
                    db.Run("BEGIN");
                    _transaction = Interlocked.Increment(ref _lastTransaction);
                    reply.EnvChange(8, BitConverter.GetBytes(_transaction), 8, []);
                }
                else if (request == 7 || request == 8)
                {
                    BitConverter.TryWriteBytes(descriptor, _transaction);
                    _transaction = 0;
                    db.Run(request == 7 ? "COMMIT" : "ROLLBACK");
                    reply.EnvChange((byte)(request == 7 ? 9 : 10), [], 8, descriptor);
                }
            }
        }
        catch (Exception ex)
        {
            reply.Error(ex.Message);
            return;
        }
        reply.Done(0, 0, 0);
    }

    /// <summary>Builds a reply: tokens and their values, little-endian.</summary>
    sealed class TokenWriter
    {
        readonly MemoryStream _buffer = new();

        public int Length => (int)_buffer.Length;
        public byte[] ToArray() => _buffer.ToArray();

        public TokenWriter Bytes(params byte[] bytes) { _buffer.Write(bytes); return this; }
        public TokenWriter UShort(int value) => Bytes((byte)value, (byte)(value >> 8));
        public TokenWriter Int(int value) => Bytes(BitConverter.GetBytes(value));
        public TokenWriter BVarChar(string value) => Bytes((byte)value.Length).Bytes(Encoding.Unicode.GetBytes(value));
        public TokenWriter USVarChar(string value) => UShort(value.Length).Bytes(Encoding.Unicode.GetBytes(value));

        /// <summary>ENVCHANGE: the new and the old value, each with its length in characters or bytes.</summary>
        public void EnvChange(byte type, byte[] newValue, int newLength, byte[] oldValue)
        {
            Bytes(0xE3).UShort(3 + newValue.Length + oldValue.Length).Bytes(type);
            Bytes((byte)(newValue.Length == 0 ? 0 : newLength)).Bytes(newValue);
            Bytes((byte)(oldValue.Length == 0 ? 0 : oldValue.Length)).Bytes(oldValue);
        }

        public void Done(ushort status, byte command, long rows) =>
            Bytes(0xFD).UShort(status).UShort(command).Bytes(BitConverter.GetBytes(rows));

        /// <summary>An ERROR token of severity 16 and a DONE that marks the error.</summary>
        public void Error(string text)
        {
            var token = new TokenWriter();
            token.Int(50000).Bytes(1, 16).USVarChar(text).BVarChar("stand-in").BVarChar("").Int(1);
            Bytes(0xAA).UShort(token.Length).Bytes(token.ToArray());
            Done(DoneError, 0, 0);
        }

        /// <summary>COLMETADATA: every column nullable, with the nullable TDS type for its SQL type.</summary>
        public void ColumnMetadata(string[] names, string[] types)
        {
            Bytes(0x81).UShort(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                Int(0).UShort(0x0001);
                switch (types[i])
                {
                    case "int": Bytes(0x26, 4); break;
                    case "bigint": case "integer": Bytes(0x26, 8); break;
                    case "bit": Bytes(0x68, 1); break;
                    case "datetime": Bytes(0x6F, 8); break;
                    case "uniqueidentifier": Bytes(0x24, 16); break;
                    // Any other SQL type, decimal or varchar included, is described as nvarchar of
                    // 8000 bytes, where SQL Server would send the column's own type.
                    default: Bytes(0xE7).UShort(8000).Bytes(Collation); break;
                }
                BVarChar(names[i]);
            }
        }

        public void Row(string[] types, object[] values)
        {
            Bytes(0xD1);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                string type = types[i];
                if (value is DBNull)
                {
                    if (type is "int" or "bigint" or "integer" or "bit" or "datetime" or "uniqueidentifier") Bytes(0);
                    else UShort(0xFFFF);
                    continue;
                }
                switch (type)
                {
                    case "int": Bytes(4).Int(Convert.ToInt32(value)); break;
                    case "bigint": case "integer": Bytes(8).Bytes(BitConverter.GetBytes(Convert.ToInt64(value))); break;
                    case "bit": Bytes(1, (byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
                    case "datetime":
                        var time = DateTime.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture);
                        int ticks = (int)(time.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                        Bytes(8).Int((time.Date - SqlBaseDate).Days).Int(ticks);
                        break;
                    case "uniqueidentifier": Bytes(16).Bytes(Guid.Parse((string)value).ToByteArray()); break;
                    default:
                        var text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                        UShort(text.Length).Bytes(text);
                        break;
                }
            }
        }
    }

    /// <summary>Reads an RPC request's fields and typed parameter values.</summary>
    sealed class TdsReader(byte[] data, int position)
    {
        int _position = position;

        public bool More => _position < data.Length;
        public byte Peek() => data[_position];
        public byte Byte() => data[_position++];
        public int UShort() { int value = BitConverter.ToUInt16(data, _position); _position += 2; return value; }
        byte[] Take(int count) { var bytes = data.AsSpan(_position, count).ToArray(); _position += count; return bytes; }
        public string BVarChar() => Encoding.Unicode.GetString(Take(Byte() * 2));

        /// <summary>
        /// TYPE_INFO and value of nvarchar, int, bigint, bit, datetime and uniqueidentifier,
        /// as the value SQLite stores for it.
        /// </summary>
        public object TypedValue()
        {
            byte type = Byte();
            if (type == 0xE7)
            {
                UShort();
                Take(5);
                int length = UShort();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(Take(length));
            }
            Byte();
            byte[] value = Take(Byte());
            if (value.Length == 0) return null;
            switch (type)
            {
                case 0x26: return value.Length == 8 ? BitConverter.ToInt64(value) : BitConverter.ToInt32(value);
                case 0x68: return value[0] != 0 ? 1 : 0;
                case 0x6F:
                    var time = SqlBaseDate.AddDays(BitConverter.ToInt32(value, 0)).AddMilliseconds((long)(BitConverter.ToUInt32(value, 4) / 0.3 + 0.5));
                    return Database.DateText(time);
                case 0x24: return new Guid(value).ToString();
                default: throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
        }
    }
}
