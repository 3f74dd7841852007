/*
 * Builds SQL-like filter text from GraphQL argument strings and reads paging arguments from a
 * resolver context. GetQueryArguments adds limit and page arguments to a schema's argument list,
 * and Pagination reads those same names back when a field is resolved. The Get*Arguments methods
 * turn a column name and a raw argument into condition text. Operator-bearing pieces go through
 * BuildComparison, which checks the operator and then quotes or validates the value. Quoting
 * doubles single quotes so that a value stays inside its literal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FensaTix.Utility.GraphQL.Models;
using GraphQL;
using GraphQL.Types;

namespace FensaTix.Utility
{
  public class GraphQLUtility
  {
    /// <summary>
    /// Changes the passed collection and also returns it, so the caller's argument list gains both
    /// entries.
    /// </summary>
    public static QueryArguments GetQueryArguments(QueryArguments filterOptions)
    {
      filterOptions.Add(new QueryArgument<IdGraphType>() { Name = "limit" });
      filterOptions.Add(new QueryArgument<IdGraphType>() { Name = "page" });
      return filterOptions;
    }

    /// <summary>
    /// A missing limit or page argument comes back as 0.
    /// </summary>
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

    /// <summary>
    /// An argument containing "and" is read as two bounds, and only the first two pieces are used.
    /// For example, "&gt;= 5 and &lt; 10" on column price gives "price &gt;= 5 and price &lt; 10".
    /// A null or empty input returns an empty string.
    /// </summary>
    public static string GetDoubleArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        if (argumentString.Contains("and"))
        {
          string[] doubleArguments = argumentString.Split("and");
          resultText = BuildComparison(columnName, doubleArguments[0], false) + " and " + BuildComparison(columnName, doubleArguments[1], false);
        }
        else
        {
          resultText = BuildComparison(columnName, argumentString, false);
        }

      }

      return resultText;
    }

    /// <summary>
    /// Each piece of a range goes through BuildComparison as a quoted value. A single value becomes
    /// a plain equality, e.g. column d and value x'y gives "d = 'x''y'".
    /// </summary>
    public static string GetDateTimeArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        if (argumentString.Contains("and"))
        {
          string[] doubleArguments = argumentString.Split("and");
          resultText = BuildComparison(columnName, doubleArguments[0], true) + " and " + BuildComparison(columnName, doubleArguments[1], true);
        }
        else
        {
          resultText = columnName + " = '" + argumentString.Replace("'", "''") + "'";
        }
      }

      return resultText;
    }

    /// <summary>
    /// The leading run of &lt;, &gt;, = and ! characters is the operator and the rest is the value,
    /// so " &lt;=  7 " gives "&lt;=" and "7". An operator outside the allowed set, including an
    /// empty one, throws ArgumentException.
    /// </summary>
    private static string BuildComparison(string columnName, string condition, bool isDateTime)
    {
      string trimmed = condition.Trim();
      int operatorLength = 0;
      while (operatorLength < trimmed.Length && "<>=!".IndexOf(trimmed[operatorLength]) >= 0) operatorLength++;
      string comparisonOperator = trimmed.Substring(0, operatorLength);
      string value = trimmed.Substring(operatorLength).Trim();
      if (!new[] { "=", "<", ">", "<=", ">=", "<>", "!=" }.Contains(comparisonOperator))
        throw new ArgumentException("Unsupported comparison operator.", nameof(condition));
      // Date values may already arrive quoted, so the outer quotes are removed first and are not
      // doubled when the value is quoted again.
      if (isDateTime)
      {
        if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
          value = value.Substring(1, value.Length - 2);
        return columnName + " " + comparisonOperator + " '" + value.Replace("'", "''") + "'";
      }
      // The value must parse as a finite number under the invariant culture, and the original
      // text, not the parsed double, is emitted.
      if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) || double.IsNaN(number) || double.IsInfinity(number))
        throw new ArgumentException("Invalid numeric value.", nameof(condition));
      return columnName + " " + comparisonOperator + " " + value;
    }

    public static string GetStringArguments(string columnName = null, string argumentString = null)
    {
      string resultText = "";

      if (columnName.IsNotNullOrEmpty() && argumentString.IsNotNullOrEmpty())
      {
        // Comma-separated values become equality tests joined by or, and the pieces are not
        // trimmed. For example, "a,b" on col gives "col = 'a' or col = 'b'".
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
