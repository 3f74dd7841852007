/*
 * Hands out databases from one MongoClient, which is built from the configured project URL on
 * first use and reused afterwards.
 */
using MongoDB.Driver;

namespace FensaTix.Utility
{
  public static class MongoDBUtility
  {
    static string CLIENT_URL = TORTELIOUtility.GetProjectURL(10);

    private static MongoClient _mongoClient;
    private static MongoClient MongoClient
    {
      get
      {
        if (_mongoClient == null) _mongoClient = new MongoClient(CLIENT_URL);
        return _mongoClient;
      }
    }

    public static IMongoDatabase GetDatabase(string dbName)
    {
      return MongoClient.GetDatabase(dbName);
    }
  }
}
