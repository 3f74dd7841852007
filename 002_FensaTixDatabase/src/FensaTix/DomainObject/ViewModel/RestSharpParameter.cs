/*
 * Holds one request parameter: its name, an untyped value and its content type.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class RestSharpParameter
    {
        public string name { get; set; }
        public object value { get; set; }
        public string contentType { get; set; }
    }
}
