/*
 * Stores and clears depth map points keyed by device serial, using a context the repository
 * creates once. Inserts and the per-serial delete each run in their own committed transaction.
 */
using System.Collections.Generic;
using System.Linq;
using FensaTix.Database.CentralServerControl;

namespace FensaTix.Repository
{
    public class DepthMapPointRepository
    {
        private readonly CentralServerControlContext db;

        public DepthMapPointRepository()
        {
            this.db = new CentralServerControlContext();
        }

        private void Create(DepthMapPoint entity)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                this.db.DepthMapPoint.Add(entity);
                this.db.SaveChanges();
                transaction.Commit();
            }
        }

        public void Insert(DepthMapPoint newEntity)
        {
            this.Create(newEntity);
        }

        /// <summary>
        /// Loads every point for the serial, marks each one for removal and saves once, so all the
        /// deletions land in a single commit. A serial with no points saves nothing.
        /// </summary>
        public void DeleteAllBySerial(string deviceSerial)
        {
            using (var transaction = this.db.Database.BeginTransaction())
            {
                var records = this.db.DepthMapPoint.Where(w => w.DeviceSerial == deviceSerial).ToList();
                foreach (var s in records)
                {
                    this.db.Remove(s);
                }

                this.db.SaveChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns an empty list when the serial has no points.
        /// </summary>
        public List<DepthMapPoint> GetList(string deviceSerial)
        {
            return this.db.DepthMapPoint.Where(w => w.DeviceSerial == deviceSerial).ToList();
        }
    }
}
