/*
 * Keeps site verification activity log entries in a MongoDB collection. The constructor binds the
 * collection and builds an AutoMapper mapper between the public SiteVerificationActivityLog and a
 * private document model. Both reads and writes go through that mapper.
 */
using FensaTix.Database;
using FensaTix.Utility;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class SiteVerificationActivityLogsRepository
    {
        private class SiteVerificationActivityLogMongoModel
        {
            /// <summary>
            /// Kept as a string in .NET but stored in the document as a BSON ObjectId.
            /// </summary>
            [BsonId]
            [BsonRepresentation(MongoDB.Bson.BsonType.ObjectId)]
            public string Id { get; set; }
            public string ServerGuid { get; set; }

            public long BranchId { get; set; }
            public DateTime Time { get; set; }
            public LoggingManagers.Helper.Action Action { get; set; }
            public string ActionDetails { get; set; }
        }

        private const string COLLECTION_NAME = "siteverificationactivitylog";
        private const string DB_NAME = "dbo";

        private readonly IMongoCollection<SiteVerificationActivityLogMongoModel> collection;
        private readonly AutoMapper.Mapper mapper;

        public SiteVerificationActivityLogsRepository()
        {
            this.collection = MongoDBUtility.GetDatabase(DB_NAME).GetCollection<SiteVerificationActivityLogMongoModel>(
                COLLECTION_NAME);

            this.mapper = AutoMapperUtility.CreateMapper<SiteVerificationActivityLog, SiteVerificationActivityLogMongoModel>();
        }

        public List<SiteVerificationActivityLog> GetAll()
        {
            // The filter matches every document; ToList pulls them all into memory before each is
            // mapped, and an empty collection gives an empty list.
            return this.collection
                 .Find(c => true).ToList()
                 .Select(c => mapper.Map<SiteVerificationActivityLog>(c))
                 .ToList();
        }

        public void Create(SiteVerificationActivityLog entity)
        {
            // Each call maps one entry to the document model and inserts it as a single document.
            this.collection.InsertOne(mapper.Map<SiteVerificationActivityLogMongoModel>(entity));
        }
    }
}
