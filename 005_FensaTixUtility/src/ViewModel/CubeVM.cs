/*
 * Plain shapes for a query with measures, dimensions, filters, segments, time dimensions, ordering
 * and paging, and for a filter that pairs a member with an operator and values.
 */
using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class CubeQuery
    {
        public List<string> measures { get; set; } = new List<string>();
        public List<string> dimensions { get; set; } = new List<string>();
        public List<object> filters { get; set; } = new List<object>();
        public List<object> segments { get; set; } = new List<object>();
        public List<object> timeDimensions { get; set; } = new List<object>();
        public List<List<string>> order { get; set; } = new List<List<string>>();
        /// <summary>
        /// Defaults to 1, so a query that never sets limit asks for one row.
        /// </summary>
        public long limit { get; set; } = 1;
        public long offset { get; set; }
    }

    public class CubeFilter
    {
        public string member { get; set; }
        /// <summary>
        /// The @ prefix lets the keyword operator serve as the property name.
        /// </summary>
        public string @operator { get; set; }
        public List<string> values { get; set; }
    }
}
