// Stand-in for SQL Server (not the real product): speaks the TDS 7.4 wire protocol on a loopback port to
// SqlClient and hands every request on to PostgreSQL through Npgsql. It knows no procedure of the project:
// it only translates call forms (EXEC Proc @a,@b OUT -> SELECT * FROM proc($1,$2)), result sets, output
// parameters, transactions and errors.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var port = int.Parse(Environment.GetEnvironmentVariable("SQLSERVER_PORT") ?? "11433");
var pgHost = Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1";
var pgPort = Environment.GetEnvironmentVariable("PGPORT") ?? "5432";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL at {pgHost}:{pgPort}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(async () =>
    {
        try { await new TdsSession(client, pgHost, pgPort).Run(); }
        catch (Exception ex) { Console.Error.WriteLine("session ended: " + ex.Message); }
        finally { client.Dispose(); }
    });
}

record Param(string Name, bool Output, byte[] TypeInfo, byte Type, object? Value, bool Default);

class TdsSession(TcpClient client, string pgHost, string pgPort)
{
    readonly NetworkStream stream = client.GetStream();
    NpgsqlConnection? pg;
    NpgsqlTransaction? tx;
    long txId;
    int packetSize = 4096;

    public async Task Run()
    {
        while (true)
        {
            var (type, status, data) = await ReadMessage();
            if (type < 0) return;
            var w = new TokenWriter();
            // Status bit 0x08 asks for a connection reset. Here it only rolls back an open
            // transaction and reports the reset, while SQL Server also clears the session's other
            // state, such as temporary tables and SET options.
            if ((status & 0x08) != 0 && pg != null)
            {
                if (tx != null) { await tx.RollbackAsync(); tx = null; }
                w.EnvChange(18, [0], [0]);
            }
            switch (type)
            {
                case 0x12: await Send(0x04, PreloginReply()); continue;
                case 0x10: if (!await Login(data, w)) { await Send(0x04, w.ToArray()); return; } break;
                case 0x01: await Batch(data, w); break;
                case 0x03: await Rpc(data, w); break;
                case 0x0E: await TransactionRequest(data, w); break;
                // An attention (cancel) gets its acknowledging DONE at once, whereas SQL Server
                // interrupts the running batch. Here nothing is running to stop, since each
                // request is finished before the next message is read.
                case 0x06: w.Done(0xFD, 0x20, 0); break;
                default: throw new InvalidDataException("unsupported packet type " + type);
            }
            await Send(0x04, w.ToArray());
        }
    }

    async Task<(int, int, byte[])> ReadMessage()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        int type = -1, status;
        do
        {
            if (!await ReadExactly(header)) return (-1, 0, []);
            type = header[0];
            status = header[1];
            var buf = new byte[(header[2] << 8 | header[3]) - 8];
            if (!await ReadExactly(buf)) return (-1, 0, []);
            body.Write(buf);
        } while ((status & 0x01) == 0);
        return (type, status, body.ToArray());
    }

    async Task<bool> ReadExactly(byte[] buf)
    {
        try { await stream.ReadExactlyAsync(buf); return true; }
        catch (EndOfStreamException) { return false; }
    }

    async Task Send(byte type, byte[] data)
    {
        int max = packetSize - 8, offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(offset + n >= data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(data, offset, packet, 8, n);
            await stream.WriteAsync(packet);
            offset += n;
        } while (offset < data.Length);
    }

    static byte[] PreloginReply()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        byte[] version = [13, 0, 0x0F, 0xA1, 0, 0];
        var options = new (byte, byte[])[] { (0, version), (1, [2]), (2, [0]), (3, []), (4, [0]) };
        var ms = new MemoryStream();
        int offset = options.Length * 5 + 1;
        foreach (var (token, value) in options)
        {
            ms.WriteByte(token);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(value.Length >> 8)); ms.WriteByte((byte)value.Length);
            offset += value.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, value) in options) ms.Write(value);
        return ms.ToArray();
    }

    /// <summary>
    /// The login is checked against PostgreSQL with the user, password and database that were sent,
    /// unlike SQL Server, which checks its own logins. If the connection cannot be opened, the
    /// client gets error 18456 carrying the PostgreSQL message.
    /// </summary>
    async Task<bool> Login(byte[] d, TokenWriter w)
    {
        string Str(int at, bool password = false)
        {
            int offset = BitConverter.ToUInt16(d, at), length = BitConverter.ToUInt16(d, at + 2) * 2;
            var bytes = d.AsSpan(offset, length).ToArray();
            if (password)
                for (int i = 0; i < bytes.Length; i++)
                {
                    var b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b << 4 | b >> 4) & 0xFF);
                }
            return Encoding.Unicode.GetString(bytes);
        }
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        string user = Str(40), password = Str(44, true), database = Str(68);
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = pgHost, Port = int.Parse(pgPort), Username = user, Password = password,
            Database = database, Pooling = false,
        };
        try
        {
            pg = new NpgsqlConnection(csb.ConnectionString);
            await pg.OpenAsync();
        }
        catch (Exception ex)
        {
            w.Error(18456, "Login failed for user '" + user + "'. " + ex.Message);
            w.Done(0xFD, 0x02, 0);
            return false;
        }
        w.EnvChange(1, TokenWriter.BVarChar(database), TokenWriter.BVarChar("master"));
        w.EnvChange(7, [(byte)TokenWriter.Collation.Length, .. TokenWriter.Collation], [0]);
        w.EnvChange(4, TokenWriter.BVarChar(packetSize.ToString()), TokenWriter.BVarChar("4096"));
        w.LoginAck();
        w.Done(0xFD, 0, 0);
        return true;
    }

    static int SkipHeaders(byte[] d) => BitConverter.ToInt32(d, 0);

    async Task Batch(byte[] d, TokenWriter w)
    {
        var sql = Encoding.Unicode.GetString(d, SkipHeaders(d), d.Length - SkipHeaders(d));
        // Any batch that merely contains serverproperty gets the one int 3, whatever property is
        // asked for and whatever else the batch holds. SQL Server would run the whole batch.
        if (sql.Contains("serverproperty", StringComparison.OrdinalIgnoreCase))
        {
            // What EF asks of the server itself: the engine edition of a plain SQL Server (3)
            List<(string, byte, int)> column = [("", 0x26, 4)];
            w.ColMetadata(column);
            w.Row(column, [3]);
            w.Done(0xFD, 0x10, 1);
            return;
        }
        await Execute(sql, [], [], w, 0xFD);
        w.Done(0xFD, 0, 0);
    }

    async Task TransactionRequest(byte[] d, TokenWriter w)
    {
        int p = SkipHeaders(d);
        int request = BitConverter.ToUInt16(d, p);
        var old = BitConverter.GetBytes(txId);
        // Only begin (5), commit (7) and rollback (8) do anything here. Other transaction-manager
        // requests, and the isolation level sent with begin, are ignored, though SQL Server acts
        // on both.
        if (request == 5)
        {
            if (tx != null) await tx.RollbackAsync(); // one transaction a connection: a stale one ends here
            tx = await pg!.BeginTransactionAsync();
            txId++;
            w.EnvChange(8, [8, .. BitConverter.GetBytes(txId)], [0]);
        }
        else if (request == 7 || request == 8)
        {
            if (tx != null)
            {
                if (request == 7) await tx.CommitAsync(); else await tx.RollbackAsync();
                tx = null;
            }
            w.EnvChange((byte)(request == 7 ? 9 : 10), [0], [8, .. old]);
        }
        w.Done(0xFD, 0, 0);
    }

    async Task Rpc(byte[] d, TokenWriter w)
    {
        int p = SkipHeaders(d);
        int nameLength = BitConverter.ToUInt16(d, p);
        p += 2;
        string proc;
        if (nameLength == 0xFFFF) { proc = BitConverter.ToUInt16(d, p) == 10 ? "sp_executesql" : "?"; p += 2; }
        else { proc = Encoding.Unicode.GetString(d, p, nameLength * 2); p += nameLength * 2; }
        p += 2; // option flags
        var args = new List<Param>();
        while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
            args.Add(ReadParam(d, ref p));
        // Only sp_executesql runs. A stored procedure called by name, or any other procedure id,
        // gets error 2812, whereas SQL Server would execute it.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            w.Error(2812, "Could not find stored procedure '" + proc + "'.");
            w.Done(0xFE, 0x02, 0);
            return;
        }
        var parameters = args.Skip(2).ToList();
        // A parameter sent as DEFAULT (a null value) was not supplied: sp_executesql declares none with a default.
        if (parameters.FirstOrDefault(a => a.Default && !a.Output) is { } missing)
        {
            w.Error(8178, "The parameterized query expects the parameter '" + missing.Name + "', which was not supplied.");
            w.Done(0xFE, 0x02, 0);
            return;
        }
        await Execute((string)args[0].Value!, parameters, parameters.Where(a => a.Output).ToList(), w, 0xFF);
        w.ReturnStatus(0);
        w.Done(0xFE, 0, 0);
    }

    static readonly Regex Call = new(@"^\s*(?:exec(?:ute)?\s+)?(?:@(\w+)\s*=\s*)?([\w.\[\]]+)\s*(.*?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex Arg = new(@"^@(\w+)(?:\s+(out|output))?$", RegexOptions.IgnoreCase);

    async Task Execute(string text, List<Param> parameters, List<Param> outputs, TokenWriter w, byte doneToken)
    {
        // A call outside a transaction runs in one of its own, so that the cursors it returns can be fetched.
        await using var local = tx == null ? await pg!.BeginTransactionAsync() : null;
        var cmd = new NpgsqlCommand { Connection = pg, Transaction = tx ?? local };
        var m = Call.Match(text);
        var argList = m.Success ? m.Groups[3].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) : [];
        if (m.Success && argList.All(a => Arg.IsMatch(a)) && !Regex.IsMatch(m.Groups[2].Value, "^(select|insert|update|delete|with|set|begin|commit|rollback)$", RegexOptions.IgnoreCase))
        {
            var placeholders = new List<string>();
            foreach (var a in argList)
            {
                var name = Arg.Match(a).Groups[1].Value;
                var value = parameters.FirstOrDefault(x => x.Name.TrimStart('@').Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;
                cmd.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
                placeholders.Add("$" + cmd.Parameters.Count);
            }
            cmd.CommandText = $"SELECT * FROM {m.Groups[2].Value.Trim('[', ']')}({string.Join(",", placeholders)})";
        }
        else
        {
            cmd.CommandText = Regex.Replace(text, @"@(\w+)", x =>
            {
                var param = parameters.FirstOrDefault(p => p.Name.TrimStart('@').Equals(x.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                if (param == null) return x.Value;
                cmd.Parameters.Add(new NpgsqlParameter { Value = param.Value ?? DBNull.Value });
                return "$" + cmd.Parameters.Count;
            });
        }
        try
        {
            if (outputs.Count > 0)
            {
                var row = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
                await using (var reader = await cmd.ExecuteReaderAsync())
                    if (await reader.ReadAsync())
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                foreach (var o in outputs)
                    w.ReturnValue(o, row.GetValueOrDefault(o.Name.TrimStart('@')));
                if (local != null) await local.CommitAsync();
                return;
            }
            var cursors = new List<string>();
            await using (var reader = await cmd.ExecuteReaderAsync())
            {
                do { await SendResult(reader, w, doneToken, cursors); } while (await reader.NextResultAsync());
            }
            foreach (var cursor in cursors)
            {
                await using var fetch = new NpgsqlCommand($"FETCH ALL FROM \"{cursor}\"", pg, tx ?? local);
                await using var reader = await fetch.ExecuteReaderAsync();
                await SendResult(reader, w, doneToken, []);
            }
            if (local != null) await local.CommitAsync();
        }
        catch (PostgresException ex)
        {
            // Every PostgreSQL error goes back as number 50000 with severity 16 and state 1 (see
            // Error), not with a SQL Server error number and severity. Any other exception
            // propagates and ends the session.
            w.Error(50000, ex.MessageText);
            w.Done(doneToken, 0x02, 0);
        }
    }

    static async Task SendResult(NpgsqlDataReader reader, TokenWriter w, byte doneToken, List<string> cursors)
    {
        if (reader.FieldCount == 0 || (reader.FieldCount == 1 && reader.GetDataTypeName(0) == "void"))
        {
            while (await reader.ReadAsync()) { }
            w.Done(doneToken, 0x10, reader.RecordsAffected < 0 ? 0 : reader.RecordsAffected);
            return;
        }
        var schema = await reader.GetColumnSchemaAsync();
        if (schema.All(c => c.DataTypeName == "refcursor"))
        {
            while (await reader.ReadAsync())
                for (int i = 0; i < reader.FieldCount; i++) cursors.Add(reader.GetString(i));
            return;
        }
        var columns = schema.Select(c => (c.ColumnName, TdsType(c.DataTypeName ?? ""), c.NumericScale ?? 6)).ToList();
        w.ColMetadata(columns);
        long count = 0;
        while (await reader.ReadAsync())
        {
            var values = new object?[reader.FieldCount];
            for (int i = 0; i < values.Length; i++) values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            w.Row(columns, values);
            count++;
        }
        w.Done(doneToken, 0x10, count);
    }

    static byte TdsType(string pgType) => pgType switch
    {
        "integer" or "smallint" => 0x26,
        "bigint" => 0x7F,
        "numeric" => 0x6C,
        "double precision" or "real" => 0x6D,
        "boolean" => 0x68,
        _ when pgType.StartsWith("numeric") => 0x6C,
        _ when pgType.StartsWith("timestamp") || pgType == "date" => 0x6F,
        _ => 0xE7,
    };

    static Param ReadParam(byte[] d, ref int p)
    {
        var name = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
        p += 1 + d[p] * 2;
        byte flags = d[p++];
        bool output = (flags & 0x01) != 0;
        int start = p;
        byte type = d[p++];
        object? value;
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                {
                    p++; // max length
                    int n = d[p++];
                    var b = d.AsSpan(p, n);
                    p += n;
                    value = n == 0 ? null : type switch
                    {
                        0x26 => n switch { 1 => (object)(int)b[0], 2 => (int)BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                        0x68 => b[0] != 0,
                        0x6D => n == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                        _ => n == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b[2..]))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b[4..]) * 10 / 3.0)),
                    };
                    break;
                }
            case 0x6A: case 0x6C:
                {
                    p += 2;
                    int scale = d[p++], n = d[p++];
                    if (n == 0) { value = null; break; }
                    bool positive = d[p] == 1;
                    var bytes = new byte[16];
                    Array.Copy(d, p + 1, bytes, 0, n - 1);
                    p += n;
                    var dec = new decimal(BitConverter.ToInt32(bytes, 0), BitConverter.ToInt32(bytes, 4), BitConverter.ToInt32(bytes, 8), !positive, (byte)scale);
                    value = dec;
                    break;
                }
            case 0x2A: case 0x28:
                {
                    int scale = type == 0x2A ? d[p++] : 0;
                    int n = d[p++];
                    if (n == 0) { value = null; break; }
                    int timeLength = n - 3;
                    long ticks = 0;
                    for (int i = timeLength - 1; i >= 0; i--) ticks = ticks << 8 | d[p + i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    int days = d[p + timeLength] | d[p + timeLength + 1] << 8 | d[p + timeLength + 2] << 16;
                    value = new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                    p += n;
                    break;
                }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                {
                    int max = BitConverter.ToUInt16(d, p);
                    p += 2 + 5;
                    bool unicode = type == 0xE7 || type == 0xEF;
                    byte[]? raw;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(d, p);
                        p += 8;
                        if (total == ulong.MaxValue) raw = null;
                        else
                        {
                            var ms = new MemoryStream();
                            for (int chunk; (chunk = BitConverter.ToInt32(d, p)) != 0; p += 4 + chunk) ms.Write(d, p + 4, chunk);
                            p += 4;
                            raw = ms.ToArray();
                        }
                    }
                    else
                    {
                        int n = BitConverter.ToUInt16(d, p);
                        p += 2;
                        raw = n == 0xFFFF ? null : d.AsSpan(p, n).ToArray();
                        if (raw != null) p += n;
                    }
                    value = raw == null ? null : (unicode ? Encoding.Unicode : Encoding.Latin1).GetString(raw);
                    break;
                }
            case 0x7F: value = BitConverter.ToInt64(d, p); p += 8; break;
            case 0x38: value = BitConverter.ToInt32(d, p); p += 4; break;
            default: throw new InvalidDataException("unsupported parameter type 0x" + type.ToString("X2"));
        }
        return new Param(name, output, d[start..p], type, value, (flags & 0x02) != 0);
    }
}

class TokenWriter
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    readonly MemoryStream ms = new();
    public byte[] ToArray() => ms.ToArray();
    void U16(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
    void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    void I64(long v) => ms.Write(BitConverter.GetBytes(v));

    public static byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
    static byte[] USVarChar(string s) => [(byte)s.Length, (byte)(s.Length >> 8), .. Encoding.Unicode.GetBytes(s)];

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        ms.WriteByte(0xE3);
        U16(1 + newValue.Length + oldValue.Length);
        ms.WriteByte(type);
        ms.Write(newValue);
        ms.Write(oldValue);
    }

    public void LoginAck()
    {
        var name = BVarChar("Microsoft SQL Server");
        ms.WriteByte(0xAD);
        U16(1 + 4 + name.Length + 4);
        ms.WriteByte(1);
        ms.Write([0x74, 0x00, 0x00, 0x04]);
        ms.Write(name);
        ms.Write([13, 0, 0x0F, 0xA1]);
    }

    public void Error(int number, string message)
    {
        var text = USVarChar(message.Length > 4000 ? message[..4000] : message);
        byte[] server = BVarChar("SoldaFenStandIn"), proc = BVarChar("");
        ms.WriteByte(0xAA);
        U16(4 + 1 + 1 + text.Length + server.Length + proc.Length + 4);
        I32(number);
        ms.WriteByte(1);
        ms.WriteByte(16);
        ms.Write(text);
        ms.Write(server);
        ms.Write(proc);
        I32(1);
    }

    public void Done(byte token, int status, long count)
    {
        ms.WriteByte(token);
        U16(status);
        U16(0xC1);
        I64(count);
    }

    public void ReturnStatus(int value) { ms.WriteByte(0x79); I32(value); }

    // A bigint column (0x7F) goes as an 8-byte INTN; scale is the numeric scale.
    void TypeInfo(byte type, int scale)
    {
        ms.WriteByte(type == 0x7F ? (byte)0x26 : type);
        switch (type)
        {
            case 0x26: ms.WriteByte(4); break;
            case 0x7F: case 0x6D: case 0x6F: ms.WriteByte(8); break;
            case 0x68: ms.WriteByte(1); break;
            case 0x6C: ms.WriteByte(17); ms.WriteByte(38); ms.WriteByte((byte)scale); break;
            default: U16(8000); ms.Write(Collation); break;
        }
    }

    public void ColMetadata(List<(string Name, byte Type, int Scale)> columns)
    {
        ms.WriteByte(0x81);
        U16(columns.Count);
        foreach (var (name, type, scale) in columns)
        {
            I32(0);
            U16(0x09); // nullable, updateable unknown
            TypeInfo(type, scale);
            ms.Write(BVarChar(name));
        }
    }

    public void Row(List<(string Name, byte Type, int Scale)> columns, object?[] values)
    {
        ms.WriteByte(0xD1);
        for (int i = 0; i < values.Length; i++) Value(columns[i].Type, values[i], columns[i].Scale);
    }

    void Value(byte type, object? v, int scale)
    {
        switch (type)
        {
            case 0x26: case 0x7F:
                if (v == null) { ms.WriteByte(0); break; }
                if (v is long l) { ms.WriteByte(8); I64(l); } else { ms.WriteByte(4); I32(Convert.ToInt32(v)); }
                break;
            case 0x68: if (v == null) ms.WriteByte(0); else { ms.WriteByte(1); ms.WriteByte((bool)v ? (byte)1 : (byte)0); } break;
            case 0x6D: if (v == null) ms.WriteByte(0); else { ms.WriteByte(8); ms.Write(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            case 0x6F:
                {
                    if (v == null) { ms.WriteByte(0); break; }
                    var dt = (DateTime)v;
                    ms.WriteByte(8);
                    I32((dt.Date - new DateTime(1900, 1, 1)).Days);
                    I32((int)Math.Round(dt.TimeOfDay.TotalMilliseconds * 3 / 10));
                    break;
                }
            case 0x6C: case 0x6A:
                {
                    if (v == null) { ms.WriteByte(0); break; }
                    var dec = Convert.ToDecimal(v);
                    var unscaled = new System.Numerics.BigInteger(decimal.Truncate(Math.Abs(dec) * (decimal)Math.Pow(10, scale)));
                    var mag = new byte[16];
                    var raw = unscaled.ToByteArray();
                    Array.Copy(raw, mag, Math.Min(raw.Length, 16));
                    ms.WriteByte(17);
                    ms.WriteByte(dec < 0 ? (byte)0 : (byte)1);
                    ms.Write(mag);
                    break;
                }
            default: Text(v, Encoding.Unicode); break;
        }
    }

    void Text(object? v, Encoding encoding)
    {
        if (v == null) { U16(0xFFFF); return; }
        var bytes = encoding.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)!);
        U16(bytes.Length);
        ms.Write(bytes);
    }

    // An output parameter goes back with the type the request declared for it.
    public void ReturnValue(Param p, object? value)
    {
        ms.WriteByte(0xAC);
        U16(0);
        ms.Write(BVarChar(p.Name.StartsWith('@') ? p.Name : "@" + p.Name));
        ms.WriteByte(1);
        I32(0);
        U16(0x09);
        var info = p.TypeInfo;
        switch (p.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                ms.Write(info, 0, 2);
                if (p.Type == 0x26 && value != null) { ms.WriteByte(info[1]); ms.Write(BitConverter.GetBytes(Convert.ToInt64(value)), 0, info[1]); }
                else Value(p.Type, value, 0);
                break;
            case 0x6A: case 0x6C:
                ms.Write(info, 0, 4);
                Value(0x6C, value, info[3]);
                break;
            default:
                ms.WriteByte(p.Type);
                U16(8000);
                ms.Write(Collation);
                Text(value, p.Type == 0xE7 || p.Type == 0xEF ? Encoding.Unicode : Encoding.Latin1);
                break;
        }
    }
}
