/*
 * Checks AutoMapperUtility.CreateMapper and GraphQLUtility's argument helpers in memory, with no
 * server or database. The GraphQL test builds the arguments and a resolve context by hand, the way
 * a schema would, and then reads the paging values back.
 */
using System.Collections.Generic;
using AutoMapper;
using FensaTix.Utility;
using GraphQL;
using GraphQL.Execution;
using GraphQL.Types;
using Xunit;

namespace FensaTix.Tests.Utility
{
    public class MapperAndGraphQLTests
    {
        public class Log { public string Serial { get; set; } public long UpdatedBy { get; set; } }
        /// <summary>
        /// LogDocument has an extra Id that Log lacks, so the forward map leaves Id null and the
        /// reverse map drops it.
        /// </summary>
        public class LogDocument { public string Serial { get; set; } public long UpdatedBy { get; set; } public string Id { get; set; } }

        [Fact]
        public void CreateMapper_MapsBothWays_UnlessTheReverseMapIsTurnedOff()
        {
            // By default CreateMapper registers both directions.
            var mapper = AutoMapperUtility.CreateMapper<Log, LogDocument>();
            var document = mapper.Map<LogDocument>(new Log { Serial = "S1", UpdatedBy = 7 });
            Assert.Equal(("S1", 7L, (string)null), (document.Serial, document.UpdatedBy, document.Id));
            document.Id = "x";
            Assert.Equal("S1", mapper.Map<Log>(document).Serial);

            // Passing false leaves out the reverse map, so mapping back to Log throws
            // AutoMapperMappingException.
            var oneWay = AutoMapperUtility.CreateMapper<Log, LogDocument>(false);
            Assert.Equal(7, oneWay.Map<LogDocument>(new Log { UpdatedBy = 7 }).UpdatedBy);
            Assert.Throws<AutoMapperMappingException>(() => oneWay.Map<Log>(document));
        }

        [Fact]
        public void PaginationArguments_AreAddedToTheQueryAndReadBack_ZeroWhenNotGiven()
        {
            // GetQueryArguments keeps the given arguments and appends "limit" and "page", with
            // limit typed IdGraphType.
            var arguments = GraphQLUtility.GetQueryArguments(new QueryArguments(new QueryArgument<StringGraphType> { Name = "site" }));
            Assert.Equal(new[] { "site", "limit", "page" }, new List<QueryArgument>(arguments).ConvertAll(a => a.Name));
            Assert.Equal(typeof(IdGraphType), arguments.Find("limit").Type);

            // As a schema does when it is built: each argument gets its graph type, which GetArgument converts with.
            foreach (var argument in arguments) argument.ResolvedType = (IGraphType)System.Activator.CreateInstance(argument.Type);
            // Only "limit" is given, as the literal "25", and "page" is left out.
            var context = new ResolveFieldContext<object>
            {
                FieldDefinition = new FieldType { Name = "counts", Arguments = arguments },
                Arguments = new Dictionary<string, ArgumentValue> { ["limit"] = new ArgumentValue("25", ArgumentSource.Literal) }
            };
            // Pagination converts limit to 25 and falls back to 0 for the missing page.
            var pagination = GraphQLUtility.Pagination(context);
            Assert.Equal((25L, 0L), (pagination.limit, pagination.page));
        }

        [Fact]
        public void FilterArguments_CompareTheColumnWithEachValue()
        {
            // A plain value becomes an equality with the value in quotes.
            Assert.Equal("day = '2024-01-31'", GraphQLUtility.GetDateTimeArguments("day", "2024-01-31"));
            // Each operator clause is prefixed with the column, so "> 5 and <= 10.5" becomes "sold
            // > 5 and sold <= 10.5".
            Assert.Equal("sold > 5 and sold <= 10.5", GraphQLUtility.GetDoubleArguments("sold", "> 5 and <= 10.5"));
            Assert.Equal("day >= '2024-01-01' and day < '2024-02-01'", GraphQLUtility.GetDateTimeArguments("day", ">= '2024-01-01' and < '2024-02-01'"));
        }
    }
}
