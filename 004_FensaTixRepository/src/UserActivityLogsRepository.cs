/*
 * Writes and reads user activity log entries kept in the useractivitylog collection of the dbo
 * MongoDB database. The constructor opens the collection and builds a mapper. Create uses that
 * mapper to turn a database-layer UserActivityLog into the private storage model, and GetAll uses
 * it to turn each stored document back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Utility;
using Database = FensaTix.Database;
using MongoDB.Driver;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using AutoMapper;
using LoggingManagers.Helper;

namespace FensaTix.Repository
{
    public class UserActivityLogsRepository
    {
        private const string COLLECTION_NAME = "useractivitylog";
        private const string DB_NAME = "dbo";
        private readonly IMongoCollection<UserActivityLogMongoModel> collection;
        private readonly Mapper mapper;
        public UserActivityLogsRepository()
        {
            collection = MongoDBUtility.GetDatabase(DB_NAME).GetCollection<UserActivityLogMongoModel>(COLLECTION_NAME);
            mapper = AutoMapperUtility.CreateMapper<Database.UserActivityLog, UserActivityLogMongoModel>();
        }

        public List<Database.UserActivityLog> GetAll()
        {
            // The always-true filter matches every document, so the whole collection is loaded
            // into memory before each one is mapped.
            return collection.Find(c => true).ToList().Select(c => mapper.Map<Database.UserActivityLog>(c)).ToList(); ;
        }

        public void Create(Database.UserActivityLog entity)
        {
            collection.InsertOne(mapper.Map<UserActivityLogMongoModel>(entity));
        }

        private class UserActivityLogMongoModel
        {
            /// <summary>
            /// The string Id is serialized as the document's _id in ObjectId form.
            /// </summary>
            [BsonId]
            [BsonRepresentation(MongoDB.Bson.BsonType.ObjectId)]
            public string Id { get; set; }
            public string Version { get; set; }
            public string ServerGuid { get; set; }
            public UpdatedByUserSource UpdatedByUserSource { get; set; }
            public long UploadedUTCDateTimeStamp { get; set; }
            public string ActionDetails { get; set; }
            public long UpdatedBy { get; set; }
            public LoggingManagers.Helper.Action Action { get; set; }
        }
    }
}
