/*
 * Records a face under a Guid, with create and update times and an optional person Guid.
 */
using System;

namespace FensaTix.Database.RetailCamControlPanel
{
    public partial class Faces
    {
        public Guid Id { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime LastUpdatedDateTime { get; set; }
        public Guid? PersonGuid { get; set; }
    }
}
