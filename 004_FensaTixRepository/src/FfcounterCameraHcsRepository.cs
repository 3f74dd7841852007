/*
 * Reads counter camera rows for one chip serial, either all of them or only those whose Timestamp,
 * held as Unix seconds, falls inside a window given as date-time strings.
 */
using FensaTix.Database.RetailCamControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.Repository
{
    public class FfcounterCameraHcsRepository
    {
        private readonly RetailCamControlPanelContext db;

        public FfcounterCameraHcsRepository()
        {
            db = new RetailCamControlPanelContext();
        }

        public List<FfcounterCameraHcs> GetAllByChipSerial(string chipSerial)
        {
            return db.FfcounterCameraHcs.Where(w => w.Serial == chipSerial).ToList();
        }

        public List<FfcounterCameraHcs> GetAllByTimeRangeAndChipSerial(string startDateTime, string endDateTime,
            string chipSerial)
        {
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // unparsable text; a DateTimeOffset built from a local or unspecified DateTime takes
            // the machine's local offset, so the same string can map to different Unix seconds on
            // hosts in different time zones.
            long startDateTimeLong = new DateTimeOffset(Convert.ToDateTime(startDateTime)).ToUnixTimeSeconds();
            long endDateTimeLong = new DateTimeOffset(Convert.ToDateTime(endDateTime)).ToUnixTimeSeconds();

            // Both bounds are exclusive, so a row stamped exactly at the start or end second is
            // left out, and a row with a null Timestamp never matches.
            var result = db.FfcounterCameraHcs.Where(w => w.Serial == chipSerial
                                                          && w.Timestamp != null
                                                          && w.Timestamp > startDateTimeLong
                                                          && w.Timestamp < endDateTimeLong).ToList();

            return result;
        }
    }
}
