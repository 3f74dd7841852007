/*
 * Tests the extension helpers of FensaTix.Utility: JSON round trips that map members by name,
 * reflection reads and writes of properties, filtering DataRows by a column mapping, Patchable
 * partial updates, enum name, description and parse helpers, URL host extraction and exception
 * reports. Each fact builds its own input, so the tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaTix.FFCEnum;
using FensaTix.Utility;
using Xunit;

namespace FensaTix.Tests.Utility
{
    public class VariableExtensionTests
    {
        public class Person
        {
            public string Name { get; set; }
            public int Age { get; set; }
            public bool Active { get; set; }
        }

        [Fact]
        public void SerialiseAndParse_MapMembersByNameThroughJson()
        {
            // The anonymous object's Extra has no match on Person and is dropped, and Active is
            // missing from the source, so it stays false.
            var person = new { Name = "Ann", Age = 30, Extra = "x" }.ParseTo<Person>();
            Assert.Equal(("Ann", 30, false), (person.Name, person.Age, person.Active));
            Assert.Equal("{\"Name\":\"Ann\",\"Age\":30,\"Active\":false}", person.Serialize());
            Assert.Equal(30, person.Serialize().Deserialize<Person>().ReparseToClass<Person>().Age);
            Assert.Equal("", ((object)null).Serialize());
            Assert.Null("".Deserialize<Person>());
            // The expected value is the long 30L, not the int 30, so ToDictionary hands back
            // numbers as Int64.
            Assert.Equal(30L, person.ToDictionary()["Age"]);

            Assert.Equal(30, person.GetValueOfProperty<int>("Age"));
            // An unknown property name gives the type's default, 0, rather than throwing.
            Assert.Equal(0, person.GetValueOfProperty<int>("Missing"));
            // Name holds "Ann", which is not an int, so the read fails and the out value is 0.
            Assert.False(person.TryGetValueOfProperty<int>("Name", out var notNumber));
            Assert.Equal(0, notNumber);
            var people = new List<Person> { person, new Person { Name = "Bo" } };
            Assert.Equal(new[] { "Ann", "Bo" }, people.GetListOfValueOfProperty<string>("Name"));
            Assert.Equal("b", "{\"a\":\"b\"}".TryConvertStringOrObjectToDictionary()["a"]);

            // The string "true" is converted to the property's bool type before it is set.
            person.SetValueOfProperty("Active", "true");
            Assert.True(person.Active);
        }

        [Fact]
        public void WhereByMapping_KeepsRowsWhoseMappedColumnsEqualTheParentsIgnoringCase_ButNeverOnEmptyValues()
        {
            var table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("ParentCode");
            // Row 0 is the parent (Code "ab"), row 1 matches it only when case is ignored, row 2
            // differs, and row 3 is all empty.
            table.Rows.Add("ab", "");
            table.Rows.Add("", "AB");
            table.Rows.Add("", "cd");
            table.Rows.Add("", "");
            var rows = table.Rows.Cast<DataRow>().AsQueryable();
            var mapping = new Dictionary<string, string> { ["Code"] = "ParentCode" };

            // The parent's Code "ab" is compared with each row's ParentCode: "AB" in row 1
            // matches, "cd" does not, and the empty values in rows 0 and 3 are never matched.
            Assert.Equal(new[] { table.Rows[1] }, rows.WhereByMapping(table.Rows[0], mapping).ToList());
            // A parent whose mapped value is empty matches no row, not the rows that are empty too.
            Assert.Empty(rows.WhereByMapping(table.Rows[3], new Dictionary<string, string> { ["ParentCode"] = "ParentCode" }));
        }

        [Fact]
        public void Patchable_CopiesOnlyTheAssignedProperties()
        {
            // The patch is typed as dynamic so that only the members assigned to it are recorded;
            // Patch then leaves Active as true.
            dynamic patch = new Patchable<Person>();
            patch.Name = "Ann";
            var person = new Person { Name = "Bob", Active = true };
            ((Patchable<Person>)patch).Patch(person);
            Assert.Equal(("Ann", true), (person.Name, person.Active));
        }

        [Fact]
        public void EnumHelpers_GiveNamesDescriptionsAndParse()
        {
            Assert.Equal("UK Warehouse", WarehouseLocation.UKWarehouse.GetEnumDescription());
            Assert.Equal("Consumed", ComponentStatusType.Consumed.GetEnumDescription());
            Assert.Equal("Good", ComponentStatusType.Good.GetEnumName());
            // 9 is no defined member, so the name is null and no exception is thrown.
            Assert.Null(((ComponentStatusType)9).GetEnumName());
            // A numeric string parses by value.
            Assert.Equal(ComponentStatusType.Consumed, "4".ParseToEnum<ComponentStatusType>());
            Assert.Throws<ArgumentException>(() => "bodycase".ParseToEnum<ComponentType>());
            Assert.Equal(2, ComponentStatusType.Good.GetEnumInteger());
        }

        [Fact]
        public void ReturnOnlyDomain_KeepsTheHostAndPortOfAUrl()
        {
            Assert.Equal("shop.example.com:8080", "https://shop.example.com:8080/en/cart".ReturnOnlyDomain());
        }

        [Fact]
        public void GetExceptionDetails_ReportsTheMessageTwoInnerLevelsAndTheStackTrace()
        {
            Exception thrown;
            try { throw new InvalidOperationException("outer", new Exception("inner", new Exception("innermost", new Exception("deepest")))); }
            catch (Exception e) { thrown = e; }

            var details = thrown.GetExceptionDetails();
            // Only two levels of inner exceptions are reported, so the message "deepest" is left
            // out.
            Assert.StartsWith("Exception message:\nouter\n\nInner exception message:\ninner\n\nInner exception's inner exception message:\ninnermost\n\nStackTrace:\n", details);
            Assert.DoesNotContain("deepest", details);
            // This exception is never thrown, so it has no inner exception and no stack trace, and
            // only the message section is written.
            Assert.Equal("Exception message:\nalone\n\n", new Exception("alone").GetExceptionDetails());
        }
    }
}
