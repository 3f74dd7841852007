/*
 * Describes one HTTP call as data: a RestSharp Method, a URL, and lists of name/value headers and
 * typed parameters. Both lists start empty rather than null, so callers can add to them at once.
 */
using RestSharp;
using System;
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class ApiPayload
    {
        public Method Method { get; set; }
        public string URL { get; set; }
        public List<ApiHeader> HeaderList { get; set; } = new List<ApiHeader>();
        public List<ApiParameter> ParameterList { get; set; } = new List<ApiParameter>();
    }

    public class ApiHeader
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ApiParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// A RestSharp ParameterType, which tells where the parameter is placed in the request.
        /// </summary>
        public ParameterType Type { get; set; }
    }
}
