/*
 * Extension helpers that use reflection and System.Enum to convert between enum values, their
 * names and their DescriptionAttribute text; the methods are independent and share no state.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
namespace Database.Helper
{
    using Enum = System.Enum;
    public static class VariableExtension
    {
        public static string GetEnumName(this Enum enumProp)
        {
            // Returns null when the value has no defined member, for example a number cast to the
            // enum that matches none of its members.
            return Enum.GetName(enumProp.GetType(), enumProp);
        }
        public static string GetEnumDescriptionDynamically(Type enumType, object value)
            {
                // The field is found by the value's string form, so only a value that names one
                // defined member resolves to a field.
                System.Reflection.FieldInfo f = enumType.GetField(value.ToString());
                DescriptionAttribute[] w = (DescriptionAttribute[])f.GetCustomAttributes(typeof(DescriptionAttribute), false);
                // GetCustomAttributes returns an empty array when no attribute is declared, so the
                // member name is returned, e.g. a member Active without [Description] gives
                // "Active".
                if (w != null && w.Length > 0) return w[0].Description;
                else return value.ToString();
            }
        /// <summary>
        /// Same lookup as GetEnumDescriptionDynamically, but the enum type is taken from the value
        /// itself.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
                System.Reflection.FieldInfo f = value.GetType().GetField(value.ToString());
                DescriptionAttribute[] w = (DescriptionAttribute[])f.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (w != null && w.Length > 0) return w[0].Description;
                else return value.ToString();
        }

        public static T ParseToEnum<T>(this string enumName)
        {
            // Enum.Parse is case-sensitive here and throws for an unknown name; it also accepts
            // numeric strings such as "2", which cast to T even when undefined.
            return (T)Enum.Parse(typeof(T), enumName);
        }

        public static IEnumerable<string> GetAllEnumNames(this Type enumType)
        {
            // Names come back ordered by underlying value, and a non-enum type throws
            // ArgumentException.
            return Enum.GetNames(enumType);
        }
    }
}
