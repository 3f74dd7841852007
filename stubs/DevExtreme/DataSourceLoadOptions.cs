// Replacement for DevExtreme's DataSourceLoadOptions (the DevExtreme.AspNet.Data/.Mvc packages are served by no registry
// here), with only the members 005 CubeUtility reads: Filter, RequireTotalCount, Skip, Take and Sort.
using System.Collections;
using DevExtreme.AspNet.Data;

namespace DevExtreme.AspNet.Mvc
{
    public class DataSourceLoadOptions
    {
        /// <summary>
        /// The DevExtreme filter expression: a criterion ["field", "op", value], or criteria and "and"/"or" in turn.
        /// CubeUtility reads nested criteria as Newtonsoft JArray and plain items as string, which is what
        /// JsonConvert.DeserializeObject&lt;List&lt;object&gt;&gt; gives for the filter's JSON.
        /// </summary>
        public IList Filter { get; set; }
        public bool RequireTotalCount { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        public SortingInfo[] Sort { get; set; }
    }
}

namespace DevExtreme.AspNet.Data
{
    public class SortingInfo
    {
        public string Selector { get; set; }
        public bool Desc { get; set; }
    }
}
