// Stand-in for the Pulsar broker of Config.json's PulsarServerAddress, for 005's TORTELIOUtility.SendByPulsarClient and its
// caller in 003, WashroomArea.ResetMetricCurrentValue. A plain stand-in, not a broker: on the binary port
// (BackendServerChannel.PulsarInterface.Port) it speaks just enough of Pulsar's protocol for DotPulsar 5.3.4 to connect,
// look up a topic, create a producer, send and close, and keeps each message per topic (in memory); on its HTTP side
// (PulsarServerAddress.Port) it answers Pulsar's admin route examinemessage with a kept message, so a caller can read back
// what was published. The command types are DotPulsar's own (DotPulsar.Internal.PulsarApi); this file writes the framing.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using DotPulsar.Internal.PulsarApi;
using Google.Protobuf;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using CommandType = DotPulsar.Internal.PulsarApi.BaseCommand.Types.Type;

namespace ServiceStandIns
{
    public static class Pulsar
    {
        const int MaxMessageSize = 5 * 1024 * 1024;

        class Topic
        {
            public int Number;
            public List<byte[]> Messages = new List<byte[]>();
            public List<Schema> Schemas = new List<Schema>();
        }

        /// <summary>By full topic name (persistent://tenant/namespace/topic).</summary>
        static readonly Dictionary<string, Topic> Topics = new Dictionary<string, Topic>();

        /// <summary>PulsarServerAddress.Port: the broker's HTTP side (admin routes; devices' websockets).</summary>
        public static int HttpPort(JsonNode config) => int.Parse((string)config["PulsarServerAddress"]["Port"]);

        public static void Map(WebApplication app, JsonNode config)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse((string)config["PulsarServerAddress"]["BackendServerChannel"]["PulsarInterface"]["Port"]));
            listener.Start();
            _ = Task.Run(async () => { while (true) _ = Serve(await listener.AcceptTcpClientAsync()); });

            // messagePosition counts from the latest message back (initialPosition=latest) or from the first (earliest).
            Program.OnPort(app, HttpPort(config)).MapGet("admin/v2/{persistence}/{tenant}/{ns}/{topic}/examinemessage",
                (string persistence, string tenant, string ns, string topic, string initialPosition, int? messagePosition) =>
                {
                    lock (Topics)
                    {
                        var messages = Topics.GetValueOrDefault($"{persistence}://{tenant}/{ns}/{topic}")?.Messages ?? new List<byte[]>();
                        int index = initialPosition == "earliest" ? (messagePosition ?? 1) - 1 : messages.Count - (messagePosition ?? 1);
                        return index >= 0 && index < messages.Count
                            ? Results.Bytes(messages[index], "application/octet-stream")
                            : Results.NotFound(new { reason = "Message not found" });
                    }
                });
        }

        /// <summary>
        /// One connection: each frame is [total size][command size][command] and, after a SEND, [magic (2 bytes)][checksum (4)]
        /// [metadata size (4)][metadata][payload]; sizes are big-endian. Each command gets its answer in turn.
        /// </summary>
        static async Task Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var producers = new Dictionary<ulong, string>();
                var size = new byte[4];
                try
                {
                    while (true)
                    {
                        await stream.ReadExactlyAsync(size);
                        var frame = new byte[BinaryPrimitives.ReadInt32BigEndian(size)];
                        await stream.ReadExactlyAsync(frame);
                        int commandSize = BinaryPrimitives.ReadInt32BigEndian(frame);
                        var answer = Answer(BaseCommand.Parser.ParseFrom(frame, 4, commandSize), frame[(4 + commandSize)..], producers, client.Client.LocalEndPoint);
                        if (answer == null) continue;
                        var body = answer.ToByteArray();
                        var reply = new byte[8 + body.Length];
                        BinaryPrimitives.WriteInt32BigEndian(reply, 4 + body.Length);
                        BinaryPrimitives.WriteInt32BigEndian(reply.AsSpan(4), body.Length);
                        body.CopyTo(reply, 8);
                        await stream.WriteAsync(reply);
                    }
                }
                catch (EndOfStreamException) { }
                catch (IOException) { }
            }
        }

        static BaseCommand Answer(BaseCommand command, byte[] payload, Dictionary<ulong, string> producers, EndPoint local)
        {
            switch (command.Type)
            {
                case CommandType.Connect:
                    return new BaseCommand
                    {
                        Type = CommandType.Connected,
                        Connected = new CommandConnected { ServerVersion = "ServiceStandIns", ProtocolVersion = command.Connect.ProtocolVersion, MaxMessageSize = MaxMessageSize }
                    };
                case CommandType.Ping:
                    return new BaseCommand { Type = CommandType.Pong, Pong = new CommandPong() };
                case CommandType.Pong:
                    return null;
                case CommandType.PartitionedMetadata:
                    // Every topic here has no partitions.
                    return new BaseCommand
                    {
                        Type = CommandType.PartitionedMetadataResponse,
                        PartitionMetadataResponse = new CommandPartitionedTopicMetadataResponse
                        {
                            RequestId = command.PartitionMetadata.RequestId,
                            Partitions = 0,
                            Response = CommandPartitionedTopicMetadataResponse.Types.LookupType.Success
                        }
                    };
                case CommandType.Lookup:
                    // Every topic is served on this connection's own address.
                    return new BaseCommand
                    {
                        Type = CommandType.LookupResponse,
                        LookupTopicResponse = new CommandLookupTopicResponse
                        {
                            RequestId = command.LookupTopic.RequestId,
                            Response = CommandLookupTopicResponse.Types.LookupType.Connect,
                            Authoritative = true,
                            BrokerServiceUrl = "pulsar://" + local
                        }
                    };
                case CommandType.Producer:
                    lock (Topics) TopicOf(command.Producer.Topic);
                    producers[command.Producer.ProducerId] = command.Producer.Topic;
                    return new BaseCommand
                    {
                        Type = CommandType.ProducerSuccess,
                        ProducerSuccess = new CommandProducerSuccess
                        {
                            RequestId = command.Producer.RequestId,
                            ProducerName = command.Producer.HasProducerName ? command.Producer.ProducerName : "producer-" + command.Producer.ProducerId,
                            LastSequenceId = -1,
                            ProducerReady = true
                        }
                    };
                case CommandType.GetOrCreateSchema:
                    lock (Topics)
                    {
                        // A schema's version is its place in the topic's list of schemas.
                        var schemas = TopicOf(command.GetOrCreateSchema.Topic).Schemas;
                        int version = schemas.IndexOf(command.GetOrCreateSchema.Schema);
                        if (version < 0) schemas.Add(command.GetOrCreateSchema.Schema);
                        var versionBytes = new byte[8];
                        BinaryPrimitives.WriteInt64BigEndian(versionBytes, version < 0 ? schemas.Count - 1 : version);
                        return new BaseCommand
                        {
                            Type = CommandType.GetOrCreateSchemaResponse,
                            GetOrCreateSchemaResponse = new CommandGetOrCreateSchemaResponse { RequestId = command.GetOrCreateSchema.RequestId, SchemaVersion = ByteString.CopyFrom(versionBytes) }
                        };
                    }
                case CommandType.Send:
                    lock (Topics)
                    {
                        var topic = TopicOf(producers[command.Send.ProducerId]);
                        int metadataSize = BinaryPrimitives.ReadInt32BigEndian(payload.AsSpan(6));
                        topic.Messages.Add(payload[(10 + metadataSize)..]);
                        return new BaseCommand
                        {
                            Type = CommandType.SendReceipt,
                            SendReceipt = new CommandSendReceipt
                            {
                                ProducerId = command.Send.ProducerId,
                                SequenceId = command.Send.SequenceId,
                                MessageId = new MessageIdData { LedgerId = (ulong)topic.Number, EntryId = (ulong)topic.Messages.Count - 1 }
                            }
                        };
                    }
                case CommandType.CloseProducer:
                    producers.Remove(command.CloseProducer.ProducerId);
                    return new BaseCommand { Type = CommandType.Success, Success = new CommandSuccess { RequestId = command.CloseProducer.RequestId } };
                default:
                    Console.Error.WriteLine("Pulsar stand-in: no answer to " + command.Type);
                    return null;
            }
        }

        /// <summary>The topic of this name, made on first use. A short name ("topic" or "tenant/namespace/topic") is a persistent topic, in public/default when it names no namespace.</summary>
        static Topic TopicOf(string name)
        {
            if (!name.Contains("://")) name = "persistent://" + (name.Contains('/') ? name : "public/default/" + name);
            if (!Topics.TryGetValue(name, out var topic)) Topics[name] = topic = new Topic { Number = Topics.Count };
            return topic;
        }
    }
}
