/*
 * Reports that a component has not been consumed, using error code 50011.
 */
using System;

namespace FensaTix.IxviTo
{
    [Serializable]
    public class ComponentNotConsumedException : IxviTo
    {
        public ComponentNotConsumedException() : base("Component has not been consumed.", 50011)
        { }
    }
}
