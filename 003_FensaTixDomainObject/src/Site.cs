/*
 * Wraps one branch record as a site and manages its weekly operating hours, dated special
 * operating hours, video upload window and areas through repositories that are created on first
 * use. Weekly hours pass through IsNormalTimeOrOvernight, which reduces each entry to a time of
 * day and flags it as overnight. They are then checked for overlap against the next day, with day
 * 6 also checked against day 0, and overlapping entries are merged. The branch's stored rows are
 * then replaced, archived and summarised into a text field of the matching all-server branch row.
 * Special hours follow a similar validate, merge and replace path, keyed by calendar date rather
 * than weekday. Failures are returned as an ApiResponse with status 400 instead of being thrown.
 */
using FensaTix.Database.RetailCamControlPanel;
using FensaTix.Repository;
using FensaTix.Repository.CentralServerControl;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using FensaTix.ValueObjects;
using Itenso.TimePeriod;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FensaTix.DomainObject
{
    /// <summary>
    /// Site state is fixed at construction from the branch entity; the repositories are held in
    /// fields and each is created by its property on first access, so one Site instance reuses the
    /// same repository objects across calls.
    /// </summary>
    public class Site : ISite
    {
        /// <summary>
        /// Branch row this site was built from; RemoveArea uses its Id to check that an area
        /// belongs to this site.
        /// </summary>
        private readonly Ffbranches _ffBranchEntity;
        /// <summary>
        /// Cache filled by GetOperatingHours on its first call; null means not loaded yet.
        /// </summary>
        private List<OperatingHour> _operatingHourList;
        /// <summary>
        /// Cache filled by GetSpecialOperatingHours on its first call; null means not loaded yet.
        /// </summary>
        private List<SpecialOperatingHour> _specialOperatingHourList;
        private FfAreaRepository _fFAreaRepository;
        private FfBranchRepository _ffBranchRepository;
        private FfbranchOperatingHoursRepository _ffbranchOperatingHoursRepository;
        private FfbranchOperatingHourArchivesRepository _ffbranchOperatingHourArchivesRepository;

        private ServerIdentificationRepository serverIdentificationRepository;
        private FfcameraRepository _ffcameraRepository;
        private CSC_AllServerBranchesRepository allServerBranchesRepository;
        private AllServerAreaRepository allServerAreaRepository;
        private AllServerSiteGroupRepository allServerSiteGroupRepository;

        private FensaTix.Repository.FfbranchSpecialOperatingHoursRepository _ffbranchSpecialOperatingHoursRepository;

        private SiteGroupRepository _siteGroupRepository;
        private SiteGroupLinksRepository _siteGroupLinksRepository;
        private CompanyRepository _companyRepository;
        private ITSettingsRepository _iTSettingsRepository;

        /// <summary>
        /// Id, Name, CompanyId, Timezone and Offset are copied once from the branch entity in the
        /// constructor and are read-only afterwards.
        /// </summary>
        public long Id { get; }
        public string Name { get; }
        public long CompanyId { get; }
        public string Timezone { get; }
        public string Offset { get; }

        /// <summary>
        /// Each repository property below follows the same pattern: return the backing field,
        /// creating a new repository into it the first time it is null.
        /// </summary>
        private FfAreaRepository FfAreaRepository
        {
            get
            {
                if (_fFAreaRepository == null)
                    _fFAreaRepository = new FfAreaRepository();
                return _fFAreaRepository;
            }
        }

        private FfBranchRepository FfBranchRepository
        {
            get
            {
                if (_ffBranchRepository == null)
                    _ffBranchRepository = new FfBranchRepository();
                return _ffBranchRepository;
            }
        }

        private FfbranchOperatingHoursRepository FfbranchOperatingHoursRepository
        {
            get
            {
                if (_ffbranchOperatingHoursRepository == null)
                    _ffbranchOperatingHoursRepository = new FfbranchOperatingHoursRepository();
                return _ffbranchOperatingHoursRepository;
            }
        }

        private FfbranchOperatingHourArchivesRepository FfbranchOperatingHourArchivesRepository
        {
            get
            {
                if (_ffbranchOperatingHourArchivesRepository == null)
                    _ffbranchOperatingHourArchivesRepository = new FfbranchOperatingHourArchivesRepository();
                return _ffbranchOperatingHourArchivesRepository;
            }
        }
        private ServerIdentificationRepository ServerIdentificationRepository
        {
            get
            {
                if (serverIdentificationRepository == null)
                    serverIdentificationRepository = new ServerIdentificationRepository();
                return serverIdentificationRepository;
            }
        }

        private FfcameraRepository ffcameraRepository
        {
            get
            {
                if (_ffcameraRepository == null)
                    _ffcameraRepository = new FfcameraRepository();
                return _ffcameraRepository;
            }
        }
        private CSC_AllServerBranchesRepository AllServerBranchesRepository
        {
            get
            {
                if (allServerBranchesRepository == null)
                    allServerBranchesRepository = new CSC_AllServerBranchesRepository();
                return allServerBranchesRepository;
            }
        }

        private AllServerAreaRepository AllServerAreaRepository
        {
            get
            {
                if (allServerAreaRepository == null)
                    allServerAreaRepository = new AllServerAreaRepository();
                return allServerAreaRepository;
            }
        }

        private AllServerSiteGroupRepository AllServerSiteGroupRepository
        {
            get
            {
                if (allServerSiteGroupRepository == null)
                    allServerSiteGroupRepository = new AllServerSiteGroupRepository();
                return allServerSiteGroupRepository;
            }
        }

        private FensaTix.Repository.FfbranchSpecialOperatingHoursRepository FfbranchSpecialOperatingHoursRepository
        {
            get
            {
                if (_ffbranchSpecialOperatingHoursRepository == null)
                    _ffbranchSpecialOperatingHoursRepository = new FfbranchSpecialOperatingHoursRepository();
                return _ffbranchSpecialOperatingHoursRepository;
            }
        }

        private SiteGroupRepository siteGroupRepository
        {
            get
            {
                if (_siteGroupRepository == null)
                    _siteGroupRepository = new SiteGroupRepository();
                return _siteGroupRepository;
            }
        }
        private SiteGroupLinksRepository siteGroupLinksRepository
        {
            get
            {
                if (_siteGroupLinksRepository == null)
                    _siteGroupLinksRepository = new SiteGroupLinksRepository();
                return _siteGroupLinksRepository;
            }
        }

        private CompanyRepository companyRepository
        {
            get
            {
                if (_companyRepository == null)
                    _companyRepository = new CompanyRepository();
                return _companyRepository;
            }
        }

        private ITSettingsRepository iTSettingsRepository
        {
            get
            {
                if (_iTSettingsRepository == null)
                    _iTSettingsRepository = new ITSettingsRepository();
                return _iTSettingsRepository;
            }
        }

        /// <summary>
        /// Protected so callers go through Create; a null entity is rejected here as well, so a
        /// subclass calling this constructor directly still cannot get a Site without a branch row.
        /// </summary>
        protected Site(Ffbranches ffBranchEntity)
        {
            _ffBranchEntity = ffBranchEntity ?? throw new Exception("FfBranch entity is null");
            Id = _ffBranchEntity.Id;
            Name = _ffBranchEntity.BranchName;
            CompanyId = _ffBranchEntity.CompanyId;
            Timezone = _ffBranchEntity.Timezone;
            Offset = _ffBranchEntity.Offset;
        }

        /// <summary>
        /// Throws on a null entity instead of returning null, so any Site that is returned has its
        /// identity fields set.
        /// </summary>
        public static Site Create(Ffbranches ffBranchEntity)
        {
            if (ffBranchEntity == null) throw new Exception("Ffbranch entity not found");
            return new Site(ffBranchEntity);
        }

        public List<Area> GetAreaGroupList()
        {
            // Loads this branch's area groups by Id and wraps each one with Area.Create; a branch
            // with no area groups gives an empty list.
            return FfAreaRepository.GetAreaGroupsByBranchId(Id).Select((areaGroup) => Area.Create(areaGroup)).ToList();
        }


        /// <summary>
        /// Drops the date part of both inputs and rebuilds them on 1900-01-01, so only the hour and
        /// minute are compared; seconds are discarded. A start earlier than the end is a normal
        /// range, and anything else is overnight. For example, 09:00-17:00 is normal, 22:00-06:00
        /// is overnight, and 08:00-08:00 is also overnight because equal times are not "less than".
        /// The object passed in is filled and returned, and any parsing failure marks it invalid
        /// instead of throwing.
        /// </summary>
        public static BulkBranchOperatingHour IsNormalTimeOrOvernight(DateTime tmpStartDateTime, DateTime tmpEndDateTime, BulkBranchOperatingHour branchOperatingHour)
        {
            BulkBranchOperatingHour response = branchOperatingHour;
            if (string.IsNullOrEmpty(tmpStartDateTime.ToString()) || string.IsNullOrEmpty(tmpEndDateTime.ToString()))
            {
                response.IsValid = false;
            }
            else
            {
                try
                {
                    // Going through "HH:mm" strings keeps only the 24-hour clock time, so two
                    // inputs on different dates are compared purely by time of day.
                    string stringStartTime = tmpStartDateTime.ToString("HH:mm");
                    string stringEndTime = tmpEndDateTime.ToString("HH:mm");
                    int tmpStartTimeHour = Convert.ToInt32(stringStartTime.Split(':').ToList()[0]);
                    int tmpStartTimeMinute = Convert.ToInt32(stringStartTime.Split(':').ToList()[1]);
                    int tmpEndTimeHour = Convert.ToInt32(stringEndTime.Split(':').ToList()[0]);
                    int tmpEndTimeMinute = Convert.ToInt32(stringEndTime.Split(':').ToList()[1]);

                    // The fixed 1900-01-01 date makes every stored time comparable with the others
                    // regardless of the date it arrived with.
                    DateTime tmpStartTime = new DateTime(1900, 1, 1, tmpStartTimeHour, tmpStartTimeMinute, 0);
                    DateTime tmpEndTime = new DateTime(1900, 1, 1, tmpEndTimeHour, tmpEndTimeMinute, 0);

                    if (tmpStartTime < tmpEndTime)
                    {
                        response.IsValid = true;
                        response.StartTime = tmpStartTime;
                        response.EndTime = tmpEndTime;
                        response.StartTimeString = tmpStartTime.ToString();
                        response.EndTimeString = tmpEndTime.ToString();
                        response.IsOvernight = false;
                    }
                    else
                    {
                        response.StartTime = tmpStartTime;
                        response.EndTime = tmpEndTime;
                        response.StartTimeString = tmpStartTime.ToString();
                        response.EndTimeString = tmpEndTime.ToString();
                        response.IsValid = true;
                        response.IsOvernight = true;
                    }
                }
                catch
                {
                    // Any exception during conversion is turned into IsValid = false so the caller
                    // reports a validation message instead of an error.
                    response.IsValid = false;
                }
            }
            return response;
        }


        /// <summary>
        /// Looks up this branch's row by Id, sets the upload start text as given without parsing
        /// it, and upserts the row. Any exception during lookup or save is returned as status 400,
        /// with the full exception text in Error.
        /// </summary>
        public ApiResponse SetVideoUploadStartTime(string videoUploadStartTime)
        {
            ApiResponse response = new ApiResponse();

            Ffbranches entity;
            try
            {
                entity = FfBranchRepository.GetWhere(w => w.Id == Id).FirstOrDefault();
                entity.VideoUploadStartTime = videoUploadStartTime;
                if (entity != null)
                {
                    FfBranchRepository.Upsert(entity);
                }
                response.Status = 200;
                response.Message = "Video Upload Start Time updated";
            }
            catch (Exception e)
            {
                response.Status = 400;
                response.Error = e.ToString();
                response.Message = e.Message;
            }

            return response;
        }
        /// <summary>
        /// Same flow as SetVideoUploadStartTime, writing the upload end text instead.
        /// </summary>
        public ApiResponse SetVideoUploadEndTime(string videoUploadEndTime)
        {
            ApiResponse response = new ApiResponse();

            Ffbranches entity;
            try
            {
                entity = FfBranchRepository.GetWhere(w => w.Id == Id).FirstOrDefault();
                entity.VideoUploadEndTime = videoUploadEndTime;
                if (entity != null)
                {
                    FfBranchRepository.Upsert(entity);
                }
                response.Status = 200;
                response.Message = "Video Upload End Time updated";
            }
            catch (Exception e)
            {
                response.Status = 400;
                response.Error = e.ToString();
                response.Message = e.Message;
            }

            return response;
        }

        /// <summary>
        /// Replaces this branch's weekly operating hours. Each entry is first validated for a day
        /// in 0-6 and a readable time, then checked day by day for overnight overlap with the
        /// following day, and overlapping entries on the same day are merged. If no message was
        /// produced, all stored rows are deleted and the list is written back, archived and encoded
        /// into the all-server branch record. A null list returns an ApiResponse with nothing set.
        /// A validation problem returns 400 with the first message found, and processing stops at
        /// that point.
        /// </summary>
        public ApiResponse SetOperatingHours(List<OperatingHour> operatingHourList)
        {
            ApiResponse response = new ApiResponse();

            try {
                if (operatingHourList != null)
                {
                    // checking collects the first validation message; an empty string means no
                    // problem so far, and every later stage tests it before continuing.
                    string checking = "";
                    bool valid = false;

                   
                    List<BulkBranchOperatingHour> bulkBranchOperatingHourList = new List<BulkBranchOperatingHour>();

                    foreach (OperatingHour operatingHour in operatingHourList)
                    {
                        BulkBranchOperatingHour branchOperatingHour1 = new BulkBranchOperatingHour();
                        // The branch row is read for every entry so that BranchId, BranchCode and
                        // CompanyID on each bulk entry come from the stored branch rather than
                        // from the input.
                        var ffBranchEntity = this.FfBranchRepository.GetOneById(Id);
                        // Placeholder times for a day off: midnight to 23:59 on 1900-01-01,
                        // replacing whatever times the entry carried.
                        DateTime tmpStartDateTime =  new DateTime(1900, 1, 1, 0, 0, 0);
                        DateTime tmpEndDateTime = new DateTime(1900, 1, 1, 23, 59, 0);

                        // IsDayOff is converted to an integer, and only the value 1 counts as a
                        // day off.
                        var isDayOff = Convert.ToInt32(operatingHour.IsDayOff) == 1;
                        var tmpStartTime = Convert.ToDateTime(operatingHour.StartTime);
                        var tmpEndTime = Convert.ToDateTime(operatingHour.EndTime);
                        var day = Convert.ToInt32(operatingHour.Day);

                        branchOperatingHour1.BranchId = ffBranchEntity.Id;
                        branchOperatingHour1.BranchCode = ffBranchEntity.BranchCode;
                        branchOperatingHour1.CompanyID = ffBranchEntity.CompanyId;
                        branchOperatingHour1.Day = day;

                        // Days are numbered 0 to 6. A value outside that range stops the loop, so
                        // no later entries are added to the bulk list and the request ends with
                        // status 400.
                        if (day > 6 || day < 0) {
                            checking = "BranchCode : " + branchOperatingHour1.BranchCode + " (BranchId : " + branchOperatingHour1.BranchId.ToString()  + ") is having invalid Day : " + day.ToString() + " . Please insert days in range of 0 to 6. " ;
                            break;
                        }

                        if (isDayOff == false) {
                            // The returned entry replaces branchOperatingHour1, carrying the
                            // normalised times and the overnight flag used by the overlap checks
                            // below.
                            branchOperatingHour1 = IsNormalTimeOrOvernight(tmpStartTime, tmpEndTime, branchOperatingHour1);
                            valid = branchOperatingHour1.IsValid;
                            if (valid)
                            {
                                branchOperatingHour1.IsDayOff = false;
                            }
                            else {
                                valid = branchOperatingHour1.IsValid;
                                checking = "BranchCode : " + branchOperatingHour1.BranchCode + " (BranchId : " + branchOperatingHour1.BranchId.ToString() + ") is having invalid Day : " + day.ToString() + " Operating date time";
                                break;
                            }
                        }
                        else
                        {
                            // Days off skip time parsing and are treated as valid with the
                            // placeholder range, so their input times are never checked.
                            branchOperatingHour1.IsValid = true;
                            branchOperatingHour1.StartTime = tmpStartDateTime;
                            branchOperatingHour1.EndTime = tmpEndDateTime;
                            branchOperatingHour1.IsDayOff = true;
                            valid = true;
                        }

                        bulkBranchOperatingHourList.Add(branchOperatingHour1);
                    }

                    int loop = 0;
                    // Holds one BranchId per accepted entry, so the week-long check below runs
                    // once for each entry, not once per distinct branch.
                    var branches = bulkBranchOperatingHourList.Select(s => s.BranchId).ToList();
                    // Stored rows for this branch are loaded here so that days left out of the
                    // input can be filled in from what is already saved.
                    var data = FfbranchOperatingHoursRepository.GetManyByBranchId(Id)
                        .Select(s => new
                        {
                            StartTime = s.StartTime,
                            EndTime = s.EndTime,
                            Day = s.Day,
                            BranchId = s.BranchId,
                            StartTimeStr = s.StartTime.ToString("HH:mm"),
                            EndTimeStr = s.EndTime.ToString("HH:mm"),
                            valid = true,
                            isDayOff = s.IsDayOff
                        }).ToList();

                    foreach (var branchid in branches)
                    {
                        if (checking == "")
                        {
                            loop = 0;
                            // Walks days 0 to 6. For each day it looks at that day's entries and
                            // the next day's, ordered by start time so that index 0 is the
                            // earliest.
                            while (loop < 7)
                            {
                                if (checking == "")
                                {
                                    var oldData = data.Where(s => s.Day == loop && s.BranchId == branchid).ToList();
                                    var oldDataPlusOneDay = data.Where(s => s.Day == loop + 1 && s.BranchId == branchid).ToList();

                                    var newData = bulkBranchOperatingHourList.FindAll(x => x.Day == loop && x.BranchId == branchid).OrderBy(s => s.StartTime).ToList();
                                    var newDataPlusOneDay = bulkBranchOperatingHourList.Where(s => s.Day == loop + 1 && s.BranchId == branchid).OrderBy(s => s.StartTime).ToList();
                                    // Day 0 entries are gathered on every pass but only used when
                                    // loop is 6, to check overnight hours that wrap from the end
                                    // of the week back to the start.
                                    var newDataDay0 = bulkBranchOperatingHourList.Where(s => s.Day == 0 && s.BranchId == branchid).OrderBy(s => s.StartTime).ToList();

                                    // If the input has nothing for this day but rows are stored,
                                    // the stored rows are added to the bulk list. They are then
                                    // both overlap-checked and written back, so a day that is
                                    // omitted keeps its saved hours instead of being cleared by
                                    // the later delete.
                                    if (newData.Count == 0 && oldData.Count() > 0)
                                    {
                                        List<BulkBranchOperatingHour> responseAddList = oldData.Select(s => new BulkBranchOperatingHour
                                        {
                                            BranchId = s.BranchId,
                                            IsDayOff = s.isDayOff,
                                            StartTime = s.StartTime,
                                            EndTime = s.EndTime,
                                            Day = s.Day,
                                            IsOvernight = s.StartTime >= s.EndTime
                                        }).ToList();
                                        foreach (BulkBranchOperatingHour responseAdd in responseAddList)
                                        {
                                            bulkBranchOperatingHourList.Add(responseAdd);
                                        }
                                        newData = bulkBranchOperatingHourList.FindAll(x => x.Day == loop && x.BranchId == branchid).OrderBy(s => s.StartTime).ToList();
                                    }

                                    // The same fill from stored rows is done for the next day, so
                                    // an overnight entry today is checked against saved hours
                                    // tomorrow even when tomorrow was not sent.
                                    if (newDataPlusOneDay.Count() == 0 && oldDataPlusOneDay.Count() > 0)
                                    {
                                        List<BulkBranchOperatingHour> responseAddList = oldDataPlusOneDay.Select(s => new BulkBranchOperatingHour
                                        {
                                            BranchId = s.BranchId,
                                            IsDayOff = s.isDayOff,
                                            StartTime = s.StartTime,
                                            EndTime = s.EndTime,
                                            Day = s.Day,
                                            IsOvernight = s.StartTime >= s.EndTime
                                        }).ToList();
                                        foreach (BulkBranchOperatingHour responseAdd in responseAddList)
                                        {
                                            bulkBranchOperatingHourList.Add(responseAdd);
                                        }
                                        newDataPlusOneDay = bulkBranchOperatingHourList.Where(s => s.Day == (loop + 1) && s.BranchId == branchid).OrderBy(s => s.StartTime).Select(s => s).ToList();
                                    }
                                    // Day 6 has no day 7, so its overnight entries are compared
                                    // against day 0's earliest entry instead.
                                    if (loop == 6)
                                    {
                                        if (newData.Count() > 0 && newDataDay0.Count() > 0)
                                        {

                                            foreach (var tmp in newData)
                                            {
                                                if (checking == "")
                                                {
                                                    if (tmp.IsOvernight)
                                                    {
                                                        // Because every time sits on 1900-01-01, an
                                                        // overnight end such as 02:00 compares as earlier
                                                        // than the next day's start. For example, a
                                                        // 22:00-02:00 entry fails when the next day starts
                                                        // at 01:00 (01:00 < 02:00), but passes when it
                                                        // starts at 03:00. A next day marked as a day off is
                                                        // not treated as an overlap.
                                                        if (newDataDay0[0].StartTime < tmp.EndTime && newDataDay0[0].IsDayOff == false)
                                                        {
                                                            checking = "Branch Id: " + branchid.ToString() + ", Day " + loop.ToString() + " and Day 0,  Overlap Time for Overnight Operating Hour";
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    // Same overnight check as above for days 0 to 5 against the
                                    // following day; only the earliest next-day entry is compared.
                                    if (newData.Count() > 0 && newDataPlusOneDay.Count() > 0)
                                    {

                                        foreach (var branch in newData)
                                        {
                                            if (checking == "")
                                            {
                                                if (branch.IsOvernight)
                                                {
                                                    if (newDataPlusOneDay[0].StartTime < branch.EndTime && newDataPlusOneDay[0].IsDayOff == false)
                                                    {
                                                        checking = "Branch Id: " + branchid.ToString() + ", Day " + loop.ToString() + " and Day " + (loop + 1).ToString() + ", Overlap Time for Overnight Operating Hour";
                                                        break;
                                                    }
                                                }
                                            } else{
                                                break;
                                            }
                                        }
                                    }
                                    if (checking == "")
                                    {
                                        // Merges overlapping entries on the same day into the
                                        // earliest one. Only the first entry is compared with each
                                        // later one, and the loop stops after the first merge, so
                                        // one call folds at most one extra entry into each day.
                                        // For example, 09:00-12:00 and 11:00-15:00 become
                                        // 09:00-15:00, and the second entry is removed from the
                                        // bulk list.
                                        if (newData.Count() > 1)
                                        {
                                            int loop2 = 0;
                                            TimeRange tr1 = new TimeRange(newData[0].StartTime, newData[0].EndTime);
                                            loop2 = 0;
                                            while (loop2 < newData.Count())
                                            {
                                                if (loop2 > 0)
                                                {
                                                    TimeRange tr2 = new TimeRange(newData[loop2].StartTime, newData[loop2].EndTime);
                                                    // For an overnight entry, the range used for the
                                                    // overlap test is cut off at 23:59:59 on the same
                                                    // date so that TimeRange gets a start before its
                                                    // end. The merged entry still takes the real,
                                                    // early-morning end time.
                                                    if (newData[loop2].EndTime < newData[loop2].StartTime)
                                                    {
                                                        DateTime tmpEndTime = new DateTime(newData[loop2].EndTime.Year, newData[loop2].EndTime.Month, newData[loop2].EndTime.Day, 23, 59, 59);
                                                        tr2 = new TimeRange(newData[loop2].StartTime, tmpEndTime);
                                                        if (tr1.OverlapsWith(tr2))
                                                        {
                                                            tr1.ExpandTo(tr2);
                                                            newData[0].StartTime = tr1.Start;
                                                            newData[0].StartTimeString = tr1.Start.ToString();
                                                            newData[0].EndTime = newData[loop2].EndTime;
                                                            newData[0].EndTimeString = newData[loop2].EndTime.ToString();
                                                            bulkBranchOperatingHourList.Remove(newData[loop2]);
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (tr1.OverlapsWith(tr2))
                                                        {
                                                            tr1.ExpandTo(tr2);
                                                            newData[0].StartTime = tr1.Start;
                                                            newData[0].StartTimeString = tr1.Start.ToString();
                                                            newData[0].EndTime = tr1.End;
                                                            newData[0].EndTimeString = tr1.End.ToString();
                                                            bulkBranchOperatingHourList.Remove(newData[loop2]);
                                                            break;
                                                        }
                                                    }

                                                }
                                                loop2++;
                                            }
                                        }


                                    }else
                                    {
                                        // Stops the day loop as soon as a message has been set,
                                        // leaving checking for the 400 response below.
                                        break;
                                    }


                                }
                                else
                                {
                                    break;
                                }
                                loop++;
                            }
                        }else
                        {
                            // A message set during entry validation or an earlier pass ends the
                            // branch loop with that message as a 400 response.
                            response.Status = 400;
                            response.Message = checking;
                            break;
                        }
                    }
                   

                    // valid holds the result of the last entry checked; a day off is always valid.
                    if (checking == "" & valid == true) {
                        // Converts the checked entries into rows on 1900-01-01 at minute
                        // precision. When VariableExtension.IsNullOrEmpty reports a time as empty,
                        // the start falls back to 00:00 and the end to 23:59.
                        List<FfbranchOperatingHours> operatingHourList1 = bulkBranchOperatingHourList
                            .Select(s => new FfbranchOperatingHours
                            {
                                BranchId = s.BranchId,
                                StartTime = (!Utility.VariableExtension.IsNullOrEmpty(s.StartTime)) ? DateTime.Parse("1900-01-01 " + s.StartTime.ToString("HH:mm")) : new DateTime(1900, 1, 1, 0, 0, 0),
                                EndTime = (!Utility.VariableExtension.IsNullOrEmpty(s.EndTime)) ? DateTime.Parse("1900-01-01 " + s.EndTime.ToString("HH:mm")) : new DateTime(1900, 1, 1, 23, 59, 0),
                                Day = s.Day,
                                IsDayOff = s.IsDayOff
                            }).ToList();

                        // Replacement is delete-all then create-all for this branch, so the saved
                        // week is exactly the merged list, including any days that were filled in
                        // from stored rows.
                        List<FfbranchOperatingHours> ffBranchOperatingHours = this.FfbranchOperatingHoursRepository.GetManyByBranchId(Id).ToList();

                        // The delete and create only run for a positive Id; the archive and
                        // summary steps below do not depend on this check.
                        if (Id > 0)
                        {
                            if (ffBranchOperatingHours.Count() > 0)
                            {
                                this.FfbranchOperatingHoursRepository.DeleteRange(ffBranchOperatingHours);
                            }
                            if (operatingHourList1.Count() > 0)
                            {
                                this.FfbranchOperatingHoursRepository.CreateRange(operatingHourList1);
                            }
                        }

                        // Every saved row also gets an archive copy stamped with the current UTC
                        // time, so each successful call adds a full snapshot of the week.
                        var archiveEntities = operatingHourList1
                            .Select(s => new FfbranchOperatingHourArchives
                            {
                                StartTime = s.StartTime,
                                EndTime = s.EndTime,
                                Day = s.Day,
                                IsDayOff = s.IsDayOff,
                                BranchId = s.BranchId,
                                CreatedDateTime = DateTime.UtcNow
                            }).ToList();

                        FfbranchOperatingHourArchivesRepository.CreateRange(archiveEntities);

                        // Uses the first server identification row as this server's identity;
                        // First throws when there are none, which the catch turns into a 400. The
                        // guid is upper-cased before matching the all-server branch row for this
                        // Id.
                        var thisServerGuid = this.ServerIdentificationRepository.GetAll().Select(s => s.Guid).First();
                        var allServerBranches = this.AllServerBranchesRepository.GetWhere(w => w.ServerGuid == thisServerGuid.ToUpper() && w.BranchId == this.Id).FirstOrDefault();

                        // Builds a compact summary ordered by day, such as "0|09:00-17:00|1|Off|":
                        // each day number is followed by either its time range or "Off", and each
                        // part ends with "|".
                        string operationHour = "";
                        List<FfbranchOperatingHours> ffbranchOperatingHourList = operatingHourList1.Where(w => w.BranchId == Id).ToList();
                        ffbranchOperatingHourList = ffbranchOperatingHourList.OrderBy(o => o.Day).ToList();
                        foreach (FfbranchOperatingHours ffbranchOperatingHour in ffbranchOperatingHourList)
                        {
                            string tmpStartTime = ffbranchOperatingHour.StartTime.ToString("HH:mm");
                            string tmpEndTime = ffbranchOperatingHour.EndTime.ToString("HH:mm");
                            int tmpDay = ffbranchOperatingHour.Day;
                            string strIsDayOff = ffbranchOperatingHour.IsDayOff ? "Off" : "";
                            if (ffbranchOperatingHour.IsDayOff)
                            {
                                operationHour = operationHour + tmpDay.ToString() + "|" + strIsDayOff + "|";
                            }
                            else
                            {
                                operationHour = operationHour + tmpDay.ToString() + "|" + tmpStartTime + "-" + tmpEndTime + "|";
                            }

                        }
                        if (!VariableExtension.IsNullOrEmpty(allServerBranches))
                        {
                            allServerBranches.OperatingHour = operationHour;
                        }
                        if (allServerBranches != null)
                        {
                            this.AllServerBranchesRepository.Upsert(allServerBranches);
                        }

                        response.Status = 200;
                        response.Message = "Operating Hour updated";
                    }
                    else {
                        response.Status = 400;
                        response.Message = checking;
                    }
                }
            } catch (Exception e)
            {
                response.Status = 400;
                response.Error = e.ToString();
                response.Message = e.Message;
            }

           
            return response;
        }

        /// <summary>
        /// Public entry point that replaces the whole set of special hours for this branch.
        /// </summary>
        public ApiResponse SetSpecialOperatingHours(List<SpecialOperatingHour> specialOperatingHourList)
        {
            return  SetSpecialOperatingHours(specialOperatingHourList, false);
        }

        /// <summary>
        /// Public entry point that only replaces the dates present in the input and leaves other
        /// stored special hours in place.
        /// </summary>
        public ApiResponse BulkImportSpecialOperatingHours(List<SpecialOperatingHour> specialOperatingHourList)
        {
            return SetSpecialOperatingHours(specialOperatingHourList, true);
        }
        /// <summary>
        /// Validates and saves dated special operating hours. Unlike the weekly version, it gathers
        /// every problem into one newline-separated message before deciding, and nothing is saved
        /// if any problem was found. The import flag only changes which stored rows are deleted. A
        /// null list returns an ApiResponse with nothing set.
        /// </summary>
        private ApiResponse SetSpecialOperatingHours(List<SpecialOperatingHour> specialOperatingHourList,bool import)
        {
			ApiResponse response = new ApiResponse();
			try {
                if (specialOperatingHourList != null)
                {
                    // Stored rows are read before anything changes so that they can be deleted
                    // after validation passes.
                    var oldSpecialOperatingHourList = this.FfbranchSpecialOperatingHoursRepository.GetManyByBranchId(Id);
					// Each entry is bound to this branch's Id, and its Date is cut to midnight so
					// that entries on the same day group together whatever time part they carried.
					List<FfbranchSpecialOperatingHours> specialOperatingHourList1 = specialOperatingHourList
					.Select(s => new
					{
						Date = s.Date,
						StartTime = s.StartTime,
						EndTime = s.EndTime,
						IsDayOff = s.IsDayOff,
						BranchId = Id,
						Comment = s.Comment,
						IsRecurrence = s.IsRecurrence,
						RecurrenceType = s.RecurrenceType
					}).Select(w => new FfbranchSpecialOperatingHours
					{
						Date = new DateTime(w.Date.Year, w.Date.Month, w.Date.Day, 0, 0, 0),
						StartTime = w.StartTime,
						EndTime = w.EndTime,
						IsDayOff = w.IsDayOff,
						BranchId = w.BranchId,
						Comment = w.Comment,
						IsRecurrence = w.IsRecurrence,
						RecurrenceType = w.RecurrenceType
					}).ToList();

					var grouped = specialOperatingHourList1.GroupBy(u => u.Date).ToList();
					string checking = "";
					foreach (var group in grouped)
					{
						List < FfbranchSpecialOperatingHours > newData = specialOperatingHourList1.Where(s => s.Date == group.Key).Select(s => s).ToList();

						// For each date, takes the overnight entry (start after end) with the
						// earliest end, and compares it with the next date's earliest-starting
						// entry. The next start is moved onto the overnight entry's end date. For
						// example, an end at 03:00 with a next-day start at 02:00 gives 03:00 >
						// 02:00 and adds an overlap message.
						var overNight = newData.Where(s => s.StartTime > s.EndTime).OrderBy(w => w.EndTime).FirstOrDefault();
						if (overNight != null && overNight != default(FfbranchSpecialOperatingHours))
						{
							var next = specialOperatingHourList1.Where(s => s.Date == group.Key.AddDays(1)).OrderBy(w => w.StartTime).FirstOrDefault();
							if (next != null && next != default(FfbranchSpecialOperatingHours))
							{
								DateTime tmpNextDateTime = new DateTime(overNight.EndTime.Year, overNight.EndTime.Month, overNight.EndTime.Day, next.StartTime.Hour, next.StartTime.Minute, next.StartTime.Second);
								if (overNight.EndTime > tmpNextDateTime)
								{
									checking = checking + "- [" + group.Key.ToString("yyyy-MM-dd") + "] Overlap Time for Overnight Operating Hour \n";
								}
							}
						}
					}

					// Only dates with more than one entry need the day-off mix check and the merge
					// below.
					grouped = grouped.Where(s => s.Count() > 1).ToList();
					foreach (var group in grouped)
					{
						List<FfbranchSpecialOperatingHours> newData = specialOperatingHourList1.Where(s => s.Date == group.Key).Select(s => s).ToList();

						List<FfbranchSpecialOperatingHours> newDataDayOff = newData.Where(s => s.IsDayOff).Select(s => s).ToList();

						// A date holding several entries where any one is a day off is reported,
						// because a day off cannot share a date with opening hours.
						if (newDataDayOff.Count() > 0)
						{
							checking = checking + "-[" + group.Key.ToString("yyyy-MM-dd") + "] contains off day special operating hour and normal special operating hour!\n";
						}

						// Merges overlapping entries for the date into the first one, in input
						// order rather than sorted. As with the weekly version, an overnight
						// entry's range is cut at 23:59:59, only the first entry is compared, and
						// the loop stops after one merge.
						TimeRange tr = new TimeRange(newData[0].StartTime, newData[0].EndTime);

						for (int loop = 0; loop < newData.Count(); loop++)
						{
							if (loop > 0)
							{
								var tr2 = new TimeRange(newData[loop].StartTime, newData[loop].EndTime);
								if (newData[loop].EndTime < newData[loop].StartTime)
								{
									var endTime = new DateTime(newData[loop].EndTime.Year, newData[loop].EndTime.Month, newData[loop].EndTime.Day, 23, 59, 59);
									tr2 = new TimeRange(newData[loop].StartTime, endTime);
									if (tr.OverlapsWith(tr2))
									{
										tr.ExpandTo(tr2);
										newData[0].StartTime = tr.Start;
										newData[0].EndTime = newData[loop].EndTime;
										specialOperatingHourList1.Remove(newData[loop]);
										break;
									}
								}
								else
								{
									if (tr.OverlapsWith(tr2))
									{
										tr.ExpandTo(tr2);
										newData[0].StartTime = tr.Start;
										newData[0].EndTime = tr.End;
										specialOperatingHourList1.Remove(newData[loop]);
										break;
									}
								}
							}
						}
					}
					foreach (var tmp in specialOperatingHourList1)
					{
						// Dates before the year 2000 are rejected; the message uses the entry's
						// Comment to identify it, because the date itself is the faulty value.
						if (tmp.Date.Year < 2000)
						{
							checking = checking + "-[" + tmp.Comment + "]  is not valid, Date's Year must be more than 2000\n";
						}
						if (tmp.IsDayOff)
						{

							// Day-off entries have both times set to midnight of their own date,
							// whatever was sent.
							tmp.StartTime = new DateTime(tmp.Date.Year, tmp.Date.Month, tmp.Date.Day, 0, 0, 0);
							tmp.EndTime = new DateTime(tmp.Date.Year, tmp.Date.Month, tmp.Date.Day, 0, 0, 0);
						}
						else
						{
							// Entries that are not days off must have a non-empty Comment, and
							// their start and end must differ at minute precision; these checks
							// add messages rather than stopping.
							if(tmp.Comment == null || tmp.Comment == "")
							{
								checking = checking + "-Please insert Comment for special operating hour [" + tmp.Date.ToString("yyyy-MM-dd") + "]\n";
							}

							if (tmp.StartTime.ToString("HH:mm") == tmp.EndTime.ToString("HH:mm"))
							{
								checking = checking + "-StartTime and EndTime cannot be the same [" + tmp.Date.ToString("yyyy-MM-dd") + "]\n";
							}
						}
					}
					if (checking != "")
					{
						response.Status = 400;
						response.Message = checking;
						return response;
					}
					else
					{

						// In replace mode, every stored special hour for the branch is deleted,
						// even when the new list is empty, so sending an empty list clears them
						// all.
						if (oldSpecialOperatingHourList.Count > 0 && !import)
						{
							this.FfbranchSpecialOperatingHoursRepository.DeleteRange(oldSpecialOperatingHourList);
						}
						if (specialOperatingHourList1.Count > 0)
						{
							if (import)
							{
								// In import mode, only stored rows whose date matches a date in
								// the input are deleted, so imported dates overwrite earlier ones
								// and all other dates stay.
								IEnumerable<DateTime> dates = specialOperatingHourList1.Select(oh => oh.Date).Distinct();
								this.FfbranchSpecialOperatingHoursRepository.DeleteRange(oldSpecialOperatingHourList.Where(oh => dates.Contains(oh.Date)).ToList());
							}

							this.FfbranchSpecialOperatingHoursRepository.CreateRange(specialOperatingHourList1);
						}

						response.Status = 200;
						response.Message = "Operating Hour updated";
					}
				}
			}catch (Exception e)
			{
				response.Status = 400;
				response.Message = e.Message;
				// This catch puts the stack trace in Error, while the weekly and video setters use
				// the full exception text.
				response.Error = e.StackTrace;
			}

			return response;
        }

        /// <summary>
        /// Loads the weekly hours from the repository on the first call and returns the same cached
        /// list afterwards, without reading the repository again for this instance.
        /// </summary>
        public List<OperatingHour> GetOperatingHours()
        {
           if(_operatingHourList == null)
            {
                _operatingHourList = FfbranchOperatingHoursRepository.GetManyByBranchId(Id).Select(entity => OperatingHour.Create(entity.StartTime, entity.EndTime,entity.Day,entity.IsDayOff)).ToList();
            }
            return _operatingHourList;
        }
        /// <summary>
        /// Same load-once caching as GetOperatingHours, for dated special hours.
        /// </summary>
        public List<SpecialOperatingHour> GetSpecialOperatingHours()
        {
            if (_specialOperatingHourList == null)
            {
                _specialOperatingHourList = FfbranchSpecialOperatingHoursRepository.GetManyByBranchId(Id).Select(entity => SpecialOperatingHour.Create(entity.Date, entity.StartTime, entity.EndTime, entity.IsDayOff, entity.IsRecurrence, entity.RecurrenceType, entity.Comment)).ToList();
            }
            return _specialOperatingHourList;
        }

        /// <summary>
        /// Refuses an area that is null or belongs to another branch. Otherwise it removes the
        /// area's devices through Area, then soft-deletes the area by setting IsDeleted and
        /// upserting it instead of deleting the row.
        /// </summary>
        private void RemoveArea(Ffareas areaEntities)
        {
            if (areaEntities == null || areaEntities.BranchId != _ffBranchEntity.Id)
            {
                throw new Exception("Could not find area from this site");
            }

            var area = Area.Create(areaEntities);
            area.RemoveAllDevices();
            areaEntities.IsDeleted = true;
            FfAreaRepository.Upsert(areaEntities);
        }

        public void RemoveAllAreas()
        {
            // Only areas not already soft-deleted are visited. Each goes through RemoveArea, so an
            // exception from one area stops the ones after it.
            FfAreaRepository.GetWhere(entity => entity.BranchId == Id && entity.IsDeleted == false).ForEach(entity => RemoveArea(entity));
        }

        public void LogActivity(LoggingManagers.Helper.Action action, string actionDetails, long? updatedByUserId = null)
        {
        }

    }
}
