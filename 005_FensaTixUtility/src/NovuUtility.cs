/*
 * Sends a request to an API whose base address and key come from the "Novu" row of the
 * SystemSettings table, and returns whatever the shared response handler produces. The stored
 * setting value is JSON and is deserialized into NovuVM. Its BackendUrl is put in front of the
 * caller's relative url, and its ApiKey is appended after "ApiKey " in the Authorization header.
 * An optional payload is serialized with Newtonsoft.Json and sent as the JSON request body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using FensaTix.Database;
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.Extensions.Primitives;
using Newtonsoft.Json;
using RestSharp;

namespace FensaTix.Utility
{
    public class NovuUtility
    {
        public static object CallNovuAPI(string url, Method method, dynamic payload = null)
        {
            string backendUrl = "";
            // When no setting row exists, these stay at their defaults, so the header is just
            // "ApiKey " and a url of "/events" is sent unchanged as "/events".
            string apiKey = "ApiKey ";
            NovuVM setting = new NovuVM();

            using (RetailCamControlPanelContext rccpContext = new RetailCamControlPanelContext())
            {
                // FirstOrDefault yields null when no row matches, which skips the deserialization
                // below.
                string novuValue = rccpContext.SystemSettings.Where(w => w.SettingName == "Novu")
                                              .Select(s => s.SettingValue)
                                              .FirstOrDefault();

                if (novuValue != null)
                {
                    setting = JsonConvert.DeserializeObject<NovuVM>(novuValue);
                    apiKey += setting.ApiKey;
                    backendUrl += setting.BackendUrl;
                }
            }

            ApiPayload apiPayload = new ApiPayload();
            apiPayload.URL = backendUrl + url;
            apiPayload.Method = method;
            apiPayload.HeaderList = new List<ApiHeader> {
                                        new ApiHeader {
                                            Name = "content-type",
                                            Value = "application/json"
                                        },
                                        new ApiHeader {
                                            Name = "Authorization",
                                            Value = apiKey
                                        }
                                    };


            // A null payload gives an empty parameter list, so no request body is attached.
            apiPayload.ParameterList = payload == null ? new List<ApiParameter>() : new List<ApiParameter>
                {
                    new ApiParameter {
                        Name = "application/json",
                        Value = JsonConvert.SerializeObject(payload),
                        Type = ParameterType.RequestBody
                    }
                };


            // The response is passed straight to the handler, and its result is returned as is.
            IRestResponse restResponse = TORTELIOUtility.CallApi(apiPayload);
            dynamic result = TORTELIOUtility.HandleRestResponse(restResponse);
            return result;
        }
    }

}
