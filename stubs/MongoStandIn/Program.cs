// Stand-in for a MongoDB server, for tests and local runs of this project: answers what MongoDB.Driver 2.30 sends for the InsertOne and Find(c => true) calls of this code; keeps data in memory.
// Callers: InsertOne and Find(c => true) of the five activity-log repositories and DataForSEORepository (004), and
// TORTELIOUtility.LoggingModule.CreateLog (005). This file: the TCP listener and the wire protocol framing (message header, OP_QUERY/OP_REPLY, OP_MSG).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoStandIn
{
    public static class Program
    {
        const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;
        const int MaxMessageBytes = 48000000;
        static int _lastRequestId;
        static int _lastConnectionId;

        public static int Main(string[] args)
        {
            int port = 27017;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MongoStandIn [port]");
                return 2;
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var store = new Store();
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });

            var acceptor = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        int connectionId = Interlocked.Increment(ref _lastConnectionId);
                        new Thread(() => Serve(client, connectionId, store)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            acceptor.Start();

            Console.WriteLine("MongoStandIn listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            stop.Wait();
            listener.Stop();
            Console.WriteLine("MongoStandIn stopped");
            return 0;
        }

        // One thread per connection: read a whole message, answer it, repeat until the client hangs up.
        static void Serve(TcpClient client, int connectionId, Store store)
        {
            using (client)
            {
                try
                {
                    client.NoDelay = true;
                    NetworkStream stream = client.GetStream();
                    var lengthBytes = new byte[4];
                    while (stream.ReadAtLeast(lengthBytes, 4, throwOnEndOfStream: false) == 4)
                    {
                        int length = BinaryPrimitives.ReadInt32LittleEndian(lengthBytes);
                        if (length < 16 || length > MaxMessageBytes) return;
                        var message = new byte[length];
                        lengthBytes.CopyTo(message, 0);
                        stream.ReadExactly(message, 4, length - 4);
                        byte[] reply = Handle(message, connectionId, store);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
                catch (Exception e)
                {
                    Console.Error.WriteLine("connection " + connectionId + " closed: " + e.Message);
                }
            }
        }

        // Header: messageLength, requestID, responseTo, opCode (int32 little-endian each).
        static byte[] Handle(byte[] msg, int connectionId, Store store)
        {
            int requestId = BinaryPrimitives.ReadInt32LittleEndian(msg.AsSpan(4));
            int opCode = BinaryPrimitives.ReadInt32LittleEndian(msg.AsSpan(12));
            if (opCode == OpMsg) return HandleMsg(msg, requestId, connectionId, store);
            if (opCode == OpQuery) return HandleQuery(msg, requestId, connectionId, store);
            throw new InvalidDataException("unsupported opCode " + opCode);
        }

        // OP_MSG: flagBits (the driver sets none for these calls), then sections (kind 0 = the command body,
        // kind 1 = a named document sequence, as insert sends its documents).
        static byte[] HandleMsg(byte[] msg, int requestId, int connectionId, Store store)
        {
            // Starts at the first section, just after flagBits, which are never read. A real
            // server honours checksumPresent (a trailing CRC-32C, which this loop would read as
            // one more section) and moreToCome (no reply is sent), but this stub parses to the end
            // and answers every message.
            int pos = 20;
            BsonDocument body = null;
            var sequences = new List<KeyValuePair<string, BsonArray>>();
            while (pos < msg.Length)
            {
                byte kind = msg[pos++];
                if (kind == 0)
                {
                    body = ReadDocument(msg, ref pos);
                }
                else if (kind == 1)
                {
                    int sectionEnd = pos + BinaryPrimitives.ReadInt32LittleEndian(msg.AsSpan(pos));
                    pos += 4;
                    string name = ReadCString(msg, ref pos);
                    var docs = new BsonArray();
                    while (pos < sectionEnd) docs.Add(ReadDocument(msg, ref pos));
                    sequences.Add(new KeyValuePair<string, BsonArray>(name, docs));
                }
                else throw new InvalidDataException("unknown OP_MSG section kind " + kind);
            }
            if (body == null) throw new InvalidDataException("OP_MSG without a body section");
            foreach (var seq in sequences) body[seq.Key] = seq.Value;

            // A body without $db runs against admin here, while a real server rejects such an
            // OP_MSG with an error.
            string db = body.GetValue("$db", "admin").AsString;
            BsonDocument result = store.Run(db, body, connectionId);
            return Frame(requestId, OpMsg, new byte[5], result); // flagBits 0, section kind 0
        }

        // Legacy OP_QUERY, used by the driver only for the first handshake on admin.$cmd.
        static byte[] HandleQuery(byte[] msg, int requestId, int connectionId, Store store)
        {
            // Flags, numberToSkip and numberToReturn are skipped unread, and any command sent this
            // way is run, whereas current MongoDB servers accept OP_QUERY only for the handshake
            // commands.
            int pos = 20; // header + flags
            string fullCollectionName = ReadCString(msg, ref pos);
            pos += 8; // numberToSkip, numberToReturn
            BsonDocument query = ReadDocument(msg, ref pos);
            if (query.Contains("$query")) query = query["$query"].AsBsonDocument;
            int dot = fullCollectionName.IndexOf('.');
            string db = dot > 0 ? fullCollectionName.Substring(0, dot) : "admin";
            BsonDocument result = store.Run(db, query, connectionId);
            // OP_REPLY: responseFlags, cursorID, startingFrom, numberReturned = 1, then the document.
            var prefix = new byte[20];
            BinaryPrimitives.WriteInt32LittleEndian(prefix.AsSpan(16), 1);
            return Frame(requestId, OpReply, prefix, result);
        }

        static byte[] Frame(int responseTo, int opCode, byte[] prefix, BsonDocument doc)
        {
            byte[] bson = doc.ToBson();
            var buffer = new byte[16 + prefix.Length + bson.Length];
            BinaryPrimitives.WriteInt32LittleEndian(buffer.AsSpan(0), buffer.Length);
            BinaryPrimitives.WriteInt32LittleEndian(buffer.AsSpan(4), Interlocked.Increment(ref _lastRequestId));
            BinaryPrimitives.WriteInt32LittleEndian(buffer.AsSpan(8), responseTo);
            BinaryPrimitives.WriteInt32LittleEndian(buffer.AsSpan(12), opCode);
            prefix.CopyTo(buffer, 16);
            bson.CopyTo(buffer, 16 + prefix.Length);
            return buffer;
        }

        static BsonDocument ReadDocument(byte[] msg, ref int pos)
        {
            int length = BinaryPrimitives.ReadInt32LittleEndian(msg.AsSpan(pos));
            if (length < 5 || pos + length > msg.Length) throw new InvalidDataException("bad BSON document length");
            using var stream = new MemoryStream(msg, pos, length, writable: false);
            pos += length;
            return BsonSerializer.Deserialize<BsonDocument>(stream);
        }

        static string ReadCString(byte[] msg, ref int pos)
        {
            int zero = Array.IndexOf(msg, (byte)0, pos);
            if (zero < 0) throw new InvalidDataException("unterminated cstring");
            string s = Encoding.UTF8.GetString(msg, pos, zero - pos);
            pos = zero + 1;
            return s;
        }
    }
}
