/*
 * Rejects assembly of a component whose test status is not Passed, quotes the scanned status, and
 * uses code 50003.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidTestStatusException : IxviTo
    {
        public InvalidTestStatusException(string testStatus) : base(string.Format("Scanned serial is under '{0}' status. Only components with 'Passed' status can be assembled.", testStatus), 50003)
        { }
    }
}
