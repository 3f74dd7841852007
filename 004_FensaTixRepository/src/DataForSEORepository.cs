/*
 * Stores DataForSEO records in a MongoDB collection and uses AutoMapper to convert each record to
 * a private document model on the way in and back again on the way out. GetAll returns only the
 * documents whose LastRunDateTime falls on today's local date.
 */
using AutoMapper;
using FensaTix.Database;
using FensaTix.Utility;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class DataForSEORepository
    {
        private const string COLLECTION_NAME = "data_for_seo_keyword";
        private const string DB_NAME = "dbo";
        /// <summary>
        /// Typed to the private model, so stored documents map to Id, LastRunDateTime and
        /// ApiResponse.
        /// </summary>
        private readonly IMongoCollection<DataForSEOMongoModel> collection;
        private readonly Mapper mapper;

        public DataForSEORepository()
        {
            this.collection = MongoDBUtility.GetDatabase(DB_NAME).GetCollection<DataForSEOMongoModel>(COLLECTION_NAME);
            this.mapper = AutoMapperUtility.CreateMapper<DataForSEO, DataForSEOMongoModel>(true);
        }

        public List<DataForSEO> GetAll()
        {
            // The filter c => true fetches every document, and the date test runs in memory after
            // the first ToList. LastRunDateTime is converted to local time first, so a run stored
            // at 23:30 UTC counts as the next day on a machine two hours ahead of UTC.
            return collection.Find(c => true).ToList().Where(c => c.LastRunDateTime.ToLocalTime().Date == DateTime.Today.Date).Select(c => mapper.Map<DataForSEO>(c)).ToList();
        }

        public void Create(DataForSEO entity)
        {
            collection.InsertOne(mapper.Map<DataForSEOMongoModel>(entity));
        }

        private class DataForSEOMongoModel
        {
            /// <summary>
            /// Stored in the document as a BSON ObjectId and exposed in C# as its string form, with
            /// the driver converting between the two.
            /// </summary>
            [BsonId]
            [BsonRepresentation(BsonType.ObjectId)]
            public string Id { get; set; }

            public DateTime LastRunDateTime { get; set; }
            public DataForSEOModel ApiResponse { get; set; }
        }
    }
}
