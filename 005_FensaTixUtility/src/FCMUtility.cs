/*
 * Sends push messages over HTTP. It builds an anonymous object holding a recipient, an optional
 * notification and an optional data map, serializes it to JSON with Newtonsoft and posts it with
 * RestSharp. Device and topic sends differ only in the recipient string, and both go through one
 * private sender that adds the key and sender headers.
 */
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;

namespace FensaTix.Utility
{
    public static class FCMUtility
    {
        public static IRestResponse SendMessageToDevice(string serverKey, string senderId, string deviceToken, object notification = null, IReadOnlyDictionary<string, string> data = null)
        {
            object body = ConstructBody(deviceToken, notification, data);
            return SendMessage(serverKey, senderId, body);
        }

        public static IRestResponse SendMessageToTopic(string serverKey, string senderId, string topic, object notification = null, IReadOnlyDictionary<string, string> data = null)
        {
            // The topic name gets a "/topics/" prefix, so topic "news" becomes "/topics/news" in
            // the "to" field.
            object body = ConstructBody($"/topics/{topic}", notification, data);
            return SendMessage(serverKey, senderId, body);
        }

        public static object ConstructNotification(string title, string body, string imageUrl = null)
        {
            // The JSON keys come from the variable names: title, body and imageUrl.
            return new
            {
                title,
                body,
                imageUrl
            };
        }

        private static object ConstructBody(string to, object notification, IReadOnlyDictionary<string, string> data)
        {
            // A null notification or data argument is still written as a JSON null, because the
            // default serializer settings include nulls.
            return new
            {
                to,
                notification,
                data
            };
        }

        private static IRestResponse SendMessage(string serverKey, string senderId, object body)
        {
            string url = "https://fcm.googleapis.com/fcm/send";
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", $"key={serverKey}");
            request.AddHeader("Sender", $"id={senderId}");
            string json = JsonConvert.SerializeObject(body);
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            var client = new RestClient(url)
            {
                Timeout = -1
            };
            // Execute returns the response rather than throwing, so callers must check its status
            // themselves.
            return client.Execute(request);
        }
    }
}
