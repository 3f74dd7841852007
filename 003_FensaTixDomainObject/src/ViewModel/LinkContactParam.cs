/*
 * Pairs one contact group id with the list of contacts to link to it.
 */
using System.Collections.Generic;

namespace FensaTix.DomainObject.ViewModel
{
    public class LinkContactParam
    {
        public long ContactGroupId { get; set; }

        public List<ContactVM> ContactList { get; set; }
    }
}
