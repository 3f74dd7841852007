/*
 * Keeps device allocation log entries in a document collection. The constructor opens the
 * collection named by the two constants and builds a mapper between the shared log model and a
 * private document class. Create maps one entry and inserts it, and GetAll reads every document
 * and maps each one back.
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
    public class DeviceAllocationActivityLogsRepository
    {
        class DeviceAllocationLogMongoModel
        {
            /// <summary>
            /// Marked as the document key and stored as an ObjectId, so a non-null Id must be a
            /// valid ObjectId string when the document is inserted.
            /// </summary>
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

        private const string COLLECTION_NAME = "deviceallocationlog";
        private const string DB_NAME = "dbo";

        private readonly IMongoCollection<DeviceAllocationLogMongoModel> collection;
        private readonly Mapper mapper;

        public DeviceAllocationActivityLogsRepository()
        {
            collection = MongoDBUtility.GetDatabase(DB_NAME).
                GetCollection<DeviceAllocationLogMongoModel>(COLLECTION_NAME);
            mapper = AutoMapperUtility.CreateMapper<DeviceAllocationLog, DeviceAllocationLogMongoModel>(true);
        }

        public List<DeviceAllocationLog> GetAll()
        {
            // Matches all documents, loads them into a list, then maps each one into a new list.
            // An empty collection gives an empty list.
            return collection.Find
                (c => true).ToList().
                Select(c => mapper.Map<DeviceAllocationLog>(c)).ToList();
        }

        public void Create(DeviceAllocationLog entity)
        {
            collection.InsertOne(mapper.Map<DeviceAllocationLogMongoModel>(entity));
        }
    }
}
