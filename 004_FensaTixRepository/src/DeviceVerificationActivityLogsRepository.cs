/*
 * Keeps verification activity log entries in a MongoDB collection instead of the relational
 * contexts used elsewhere. Callers pass and receive Database.SiteVerificationActivityLog objects,
 * and an AutoMapper mapper converts them to and from a private document class that only this
 * repository sees. The constructor binds the collection and builds the mapper once for each
 * instance.
 */
using AutoMapper;
using FensaTix.Utility;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class DeviceVerificationActivityLogsRepository
    {
        private class DeviceVerificationActivityLogMongoModel
        {
            /// <summary>
            /// Id is the document's _id, stored as an ObjectId but exposed here as a string.
            /// </summary>
            [BsonId]
            [BsonRepresentation(MongoDB.Bson.BsonType.ObjectId)]
            public string Id { get; set; }
            public string ServerGuid { get; set; }
            public long BranchId { get; set; }
            public System.DateTime Time { get; set; }
            public LoggingManagers.Helper.Action Action { get; set; }
            public string ActionDetails { get; set; }
        }

        private const string COLLECTION_NAME = "deviceverificationactivitylog";
        private const string DB_NAME = "dbo";

        private readonly IMongoCollection<DeviceVerificationActivityLogMongoModel> collection;
        private readonly Mapper mapper;

        public DeviceVerificationActivityLogsRepository()
        {
            collection = MongoDBUtility.GetDatabase(DB_NAME).GetCollection<DeviceVerificationActivityLogMongoModel>(COLLECTION_NAME);
            mapper = AutoMapperUtility.CreateMapper<Database.SiteVerificationActivityLog, DeviceVerificationActivityLogMongoModel>(true);
        }

        public List<Database.SiteVerificationActivityLog> GetAll()
        {
            // The filter matches every document, and all of them are loaded into a list before
            // each one is mapped back.
            return collection.Find(c => true).ToList().Select(c => mapper.Map<Database.SiteVerificationActivityLog>(c)).ToList();
        }

        public void Create(Database.SiteVerificationActivityLog entity)
        {
            collection.InsertOne(mapper.Map<DeviceVerificationActivityLogMongoModel>(entity));
        }
    }
}
