/*
 * Pairs an area identifier with an untyped attributes object, so Attributes accepts any value.
 */
using System;

namespace FensaTix.DomainObject.ViewModel
{
    public class AreaVM
    {
        public String AreaId { get; set; }
        public Object Attributes { get; set; }
    }
}
