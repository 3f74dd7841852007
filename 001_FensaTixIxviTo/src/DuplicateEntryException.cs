/*
 * Reports that the named entity already exists in the database, using error code 50016.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class DuplicateEntryException : IxviTo
    {
        public DuplicateEntryException(string entityName) : base(string.Format("{0} already exists in database!", entityName), 50016)
        {

        }

    }
}
