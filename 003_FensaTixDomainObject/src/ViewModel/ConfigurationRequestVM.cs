/*
 * Pairs a numeric request type with an untyped parameter object for a configuration request.
 */
namespace FensaTix.DomainObject.ViewModel
{
    public class ConfigurationRequestVM
    {
        public long Type { get; set; }
        public object Params { get; set; }
    }
}
