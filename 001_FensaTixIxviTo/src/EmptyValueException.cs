/*
 * Reports that the named property is empty, using error code 50009.
 */
namespace FensaTix.IxviTo
{
    public class EmptyValueException : IxviTo
    {
        public EmptyValueException(string propertyName) : base(string.Format("{0} cannot be empty!", propertyName), 50009)
        {

        }
    }
}
