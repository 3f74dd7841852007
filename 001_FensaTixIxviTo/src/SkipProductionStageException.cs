/*
 * Rejects a skipped production stage under code 50017. The parameterless form covers a device that
 * has no stage yet, and the other form names the device's current stage.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class SkipProductionStageException : IxviTo
    {
        public SkipProductionStageException() : base("Device has not started its first production stage. Please do not skip any production stage.", 50017)
        { }

        public SkipProductionStageException(string existingProductionStageName) : base(string.Format("Device's Production Stage is at {0}. Please do not skip any production stage.", existingProductionStageName), 50017)
        { }
    }
}
