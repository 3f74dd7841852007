/*
 * Describes one HTTP request: the target url, a RestSharp Method, a list of RestSharpParameter
 * entries and the uploaded IFormFile files.
 */
using Microsoft.AspNetCore.Http;
using RestSharp;
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class RestSharpPayload
    {
        public string url { get; set; }
        public Method method { get; set; }
        public List<RestSharpParameter> parameterList { get; set; }
        public List<IFormFile> files { get; set; }
    }
}
