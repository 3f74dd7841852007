/*
 * Records assignments made through a dynamic reference and later copies them onto a real object of
 * type T. TrySetMember stores each assigned value against the matching public property of T. Patch
 * walks those stored pairs, converts each value to its property's type and sets it on the given
 * instance. The pairs are never cleared, so Patch can be applied to any number of instances.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;

namespace FensaTix.Utility
{
    public sealed class Patchable<T> : DynamicObject where T : class
    {
        public readonly IDictionary<PropertyInfo, object> changedProperties = new Dictionary<PropertyInfo, object>();

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            // A name with no public property on T is dropped; assigning the same property twice
            // makes Add throw ArgumentException.
            var property = typeof(T).GetProperty(binder.Name);
            if (property != null) changedProperties.Add(property, value);
            // Every assignment is accepted, so the runtime raises no binder error.
            return true;
        }

        public void Patch(T delta)
        {
            try
            {
                foreach (var changedProperty in changedProperties)
                {
                    // Each property has its own catch, so one failed conversion leaves the rest
                    // applied.
                    try
                    {
                        // Enums parse from the value's text, so a name or numeric string works;
                        // any DateTime type, nullable included, is set unconverted.
                        if (changedProperty.Key.PropertyType.IsEnum)
                        {
                            changedProperty.Key.SetValue(delta, Enum.Parse(changedProperty.Key.PropertyType, changedProperty.Value.ToString()));
                        }
                        else if (changedProperty.Key.PropertyType.FullName.Contains("System.DateTime"))
                        {
                            changedProperty.Key.SetValue(delta, changedProperty.Value);
                        }
                        else
                        {
                            changedProperty.Key.SetValue(delta, Convert.ChangeType(changedProperty.Value, changedProperty.Key.PropertyType));
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
