using System;
using System.Collections.Generic;
using System.Linq;
using FensaTix.Utility.GraphQL.Models;
using GraphQL;
using GraphQL.Types;

namespace FensaTix.Utility
{
  public class GraphQLUtility
  {
    public static QueryArguments GetQueryArguments(QueryArguments filterOptions)
    {
      filterOptions.Add(new QueryArgument<IdGraphType>() { Name = "limit" });
      filterOptions.Add(new QueryArgument<IdGraphType>() { Name = "page" });
      return filterOptions;
    }

    public static GraphQL.Models.DruidResultPagination Pagination(ResolveFieldContext<object> context)
    {
      var limit = context.GetArgument<long>("limit", 0);
      var page = context.GetArgument<long>("page", 0);

      return new GraphQL.Models.DruidResultPagination()
      {
        limit = limit,
        page = page
      };
    }

    public static string DruidQueryBuilder()
    {
      string finalDruidQuery = "";

      return finalDruidQuery;
    }

    public static string GetDoubleArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        if (argumentString.Contains("and"))
        {
          string[] doubleArguments = argumentString.Split("and");
          resultText = columnName + " " + doubleArguments[0] + " and " + columnName + " " + doubleArguments[1];
        }
        else
        {
          resultText = columnName + " " + argumentString;
        }

      }

      return resultText;
    }

    public static string GetDateTimeArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        if (argumentString.Contains("and"))
        {
          string[] doubleArguments = argumentString.Split("and");
          resultText = columnName + " " + doubleArguments[0] + " and " + columnName + " " + doubleArguments[1];
        }
        else
        {
          resultText = columnName + " '" + argumentString.Replace("'", "''") + "'";
        }
      }

      return resultText;
    }

    public static string GetStringArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        if (argumentString.Contains(","))
        {
          List<string> argsList = argumentString.Split(",").ToList();
          List<string> moddedValueComparisonList = new List<string>();
          argsList.ForEach(s =>
          {
            s = columnName + " = " + "'" + s.Replace("'", "''") + "'";
            moddedValueComparisonList.Add(s);
          });
          resultText = String.Join(" or ", moddedValueComparisonList);
        }
        else
        {
          resultText = columnName + " = '" + argumentString.Replace("'", "''") + "'";
        }
      }

      return resultText;
    }
  }
}
