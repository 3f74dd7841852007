/*
 * Lists every AreaGroupView row for one branch through a context the repository instance creates
 * and keeps.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class AreaGroupViewRepository
    {
        private readonly RetailCamControlPanelContext db;

        public AreaGroupViewRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<AreaGroupView> GetManyByBranchId(long branchId)
        {
            // An unknown branch yields an empty list.
            return db.AreaGroupView.Where(agv => agv.BranchId == branchId).ToList();
        }
    }
}
