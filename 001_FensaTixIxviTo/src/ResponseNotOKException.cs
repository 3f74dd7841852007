/*
 * Signals that a response was not OK, using error code 50007.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class ResponseNotOKException : IxviTo
    {
        public ResponseNotOKException() : base("Response is not OK.", 50007)
        { }
    }
}
