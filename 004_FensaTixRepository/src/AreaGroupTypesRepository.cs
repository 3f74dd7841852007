/*
 * Looks up one AreaGroupTypes row by its Guid key through a context owned by the repository
 * instance.
 */
using System;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class AreaGroupTypesRepository
    {
        private readonly RetailCamControlPanelContext db;

        public AreaGroupTypesRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public AreaGroupTypes GetOneById(Guid id)
        {
            // Gives null, not an exception, when no row has this Guid.
            return db.AreaGroupTypes.FirstOrDefault(a => a.Id == id);
        }
    }
}
