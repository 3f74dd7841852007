/*
 * Writes device activity log entries to a document collection and reads them back. A mapper built
 * once in the constructor converts between the shared model and a private document class. Reads
 * pull every document and map each one, and writes map one entry and insert it as a single
 * document.
 */
using AutoMapper;
using FensaTix.Models;
using FensaTix.Utility;
using LoggingManagers.Helper;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class DeviceActivityLogsRespository
    {
        /// <summary>
        /// Defines the stored document shape. Id is a string in code but an ObjectId in storage, so
        /// a non-null Id must be a valid ObjectId string.
        /// </summary>
        class DeviceActivityLogMongoModel
        {
            [BsonId]
            [BsonRepresentation(BsonType.ObjectId)]
            public string Id { get; set; }
            public long UploadedUTCDateTimeStamp { get; set; }
            public string ChipsetSerial { get; set; }
            public string CompanySerial { get; set; }
            public string Version { get; set; }
            public System.Guid ServerGuid { get; set; }
            public long CompanyId { get; set; }
            public long BranchId { get; set; }
            public UpdatedByUserSource UpdatedByUserSource { get; set; }
            public System.DateTime UploadedLocalDateTime { get; set; }
            public string ActionDetails { get; set; }
            public long UpdatedBy { get; set; }
            public Action Action { get; set; }
        }

        private const string COLLECTION_NAME = "deviceactivitylog";
        private const string DB_NAME = "dbo";

        private readonly IMongoCollection<DeviceActivityLogMongoModel> collection;
        private readonly Mapper mapper;

        public DeviceActivityLogsRespository()
        {
            collection = MongoDBUtility.GetDatabase(DB_NAME).
                GetCollection<DeviceActivityLogMongoModel>(COLLECTION_NAME);
            mapper = AutoMapperUtility.CreateMapper<DeviceActivityLog, DeviceActivityLogMongoModel>(true);
        }

        public List<DeviceActivityLog> GetAll()
        {
            // The always-true filter matches every document, and the whole list is loaded before
            // mapping. Cost therefore grows with the size of the collection.
            return collection.Find
                (c => true).ToList().
                Select(c => mapper.Map<DeviceActivityLog>(c)).ToList();
        }

        public void Create(DeviceActivityLog entity)
        {
            collection.InsertOne(mapper.Map<DeviceActivityLogMongoModel>(entity));
        }
    }
}
