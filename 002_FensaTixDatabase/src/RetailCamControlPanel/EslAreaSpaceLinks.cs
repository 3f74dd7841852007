/*
 * Joins one Esl tag, by its Guid, to one area, by its long id, with navigation properties to both
 * records.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class EslAreaSpaceLinks
    {
        public Guid Id { get; set; }
        public Guid EslId { get; set; }
        public long AreaId { get; set; }

        public virtual Ffareas Area { get; set; }
        public virtual EslTags Esl { get; set; }
    }
}
