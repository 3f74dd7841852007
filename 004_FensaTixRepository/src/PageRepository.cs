/*
 * Reads Pages rows using a new context for each call. Each result is materialised by ToList or
 * FirstOrDefault inside the using block, because enumerating after the context is disposed would
 * fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.RetailCamControlPanel;

namespace FensaTix.Repository
{
    public class PageRepository 
    {
        public IEnumerable<Pages> GetAll()
        {
            using (RetailCamControlPanelContext dbContext = new RetailCamControlPanelContext())
            {
                return dbContext.Pages.ToList();
            }
            
        }

        /// <summary>
        /// A Func rather than an Expression binds to Enumerable.Where, so every page is loaded and
        /// the filter runs in memory.
        /// </summary>
        public IEnumerable<Pages> GetWhere(Func<Pages, bool> where)
        {
            using (RetailCamControlPanelContext dbContext = new RetailCamControlPanelContext())
            {
                return dbContext.Pages.Where(where).ToList();
            }
        }

        public Pages GetByPageId(int pageId)
        {
            using (RetailCamControlPanelContext db = new RetailCamControlPanelContext())
            {
                return db.Pages.FirstOrDefault(page => page.PageId == pageId);
            }
        }
    }
}
