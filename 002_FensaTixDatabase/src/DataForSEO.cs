/*
 * Plain classes mirroring a nested response, plus the record that stores it. DataForSEO wraps a
 * DataForSEOModel together with an Id and the time of the last run. The model holds a version, a
 * time, a cost and task counts, along with a list of Tasks. Each task carries a status code, a
 * cost, a Path list, its request Data and a list of Result. Each result in turn lists ranked
 * Items.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace FensaTix.Database
{    
    public class DataForSEO
    {
        public String Id { get; set; }
        public DateTime LastRunDateTime { get; set; }
        /// <summary>
        /// The whole nested response is held as one object, so a record's Id and LastRunDateTime
        /// travel with the full task tree beneath it.
        /// </summary>
        public DataForSEOModel ApiResponse { get; set; }
    }
    
    public class DataForSEOModel
    {
        public String Version { get; set; }
        public String Time { get; set; }
        public double Cost { get; set; }
        public Int32 Tasks_count { get; set; }
        public Int32 Tasks_error { get; set; }
        public List<Tasks> Tasks { get; set; }
    }

    public class Tasks
    {
        public String Id { get; set; }
        public Int32 Status_code { get; set; }
        public String Time { get; set; }
        public double Cost { get; set; }
        public Int32 Result_count { get; set; }
        public List<String> Path { get; set; }
        public Data Data { get; set; }
        public List<Result> Result { get; set; }
    }

    public class Data
    {
        public String Api { get; set; }
        public String Function { get; set; }
        public String Se { get; set; }
        public String Se_type { get; set; }
        public String Keyword { get; set; }
        public Int32 Location_code { get; set; }
        public String Language_code { get; set; }
        public String Device { get; set; }
        public String Os { get; set; }
    }

    public class Result
    {
        public String Keyword { get; set; }
        public String Type { get; set; }
        public String Se_domain { get; set; }
        public Int32 Location_code { get; set; }
        public String Language_code { get; set; }
        public String Check_url { get; set; }
        /// <summary>
        /// Datetime is a DateTime, while the Time members of the model and of Tasks are plain
        /// strings.
        /// </summary>
        public DateTime Datetime { get; set; }
        public String Spell { get; set; }
        public List<String> Item_types { get; set; }
        public Int64 Se_results_count { get; set; }
        public Int32 Items_count { get; set; }
        /// <summary>
        /// Items is the only member declared nullable, so a result may carry no item list at all,
        /// as distinct from an empty list.
        /// </summary>
        public List<Items>? Items { get; set; }
    }

    public class Items
    {
        public String Type { get; set; }
        public Int32 Rank_group { get; set; }
        public Int32 Rank_absolute { get; set; }
        public String Domain { get; set; }
        public String Title { get; set; }
        public String Description { get; set; }
        public String Url { get; set; }
        public String Breadcrumb { get; set; }
    }
}
