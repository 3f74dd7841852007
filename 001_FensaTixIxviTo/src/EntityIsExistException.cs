/*
 * Reports that the given value already exists, using error code 50023.
 */
namespace FensaTix.IxviTo
{
    public class EntityIsExistException : IxviTo
    {
        public EntityIsExistException(string propertyName) : base(string.Format("{0} is exist!", propertyName), 50023)
        {

        }
    }
}
