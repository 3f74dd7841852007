/*
 * Reports empty or badly formed serial numbers, and every constructor uses error code 50004. The
 * overloads differ only in how they describe the expected format.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class InvalidSerialNumberFormatException : IxviTo
    {
        public InvalidSerialNumberFormatException() : base("Serial number cannot be empty!", 50004)
        { }

        /// <summary>
        /// A char formats as its character, so keyword 'D' with length 6 gives "D followed by 6
        /// digits".
        /// </summary>
        public InvalidSerialNumberFormatException(char keyword, int lengthExcludingFirstLetter) : base(string.Format("Invalid serial. The serial format is {0} followed by {1} digits.", keyword, lengthExcludingFirstLetter), 50004)
        {

        }

        public InvalidSerialNumberFormatException(string prefix, int lengthExcludingFirstLetter) : base(string.Format("Invalid serial. The serial format is {0} followed by {1} digits.", prefix, lengthExcludingFirstLetter), 50004)
        {

        }

        /// <summary>
        /// Adds the variant so the message names which variant the prefix and digit count belong
        /// to.
        /// </summary>
        public InvalidSerialNumberFormatException(string variant, string prefix, int lengthExcludingPrefix) : base(string.Format("Invalid serial. The serial format for {0} is {1} followed by {2} digits.", variant, prefix, lengthExcludingPrefix), 50004)
        {

        }
    }
}
