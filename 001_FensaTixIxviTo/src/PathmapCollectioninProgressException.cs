/*
 * Signals that path map collection is still in progress, using error code 50021.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class PathmapCollectioninProgressException : IxviTo
    {
        public PathmapCollectioninProgressException() : base("Path map Collection in Progress", 50021)
        {

        }
    }
}
