/*
 * Builds a name-indexed table of the runtime properties of an object given at construction. Only
 * Name is filled in, so Value and DataType stay null. The indexer throws KeyNotFoundException for
 * an unknown name. ToList returns a new list of the entries in dictionary order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Common
{
    public class Properties
    {
        public object _parent;
        public Dictionary<string, Property> _properties;

        public Properties(object parent)
        {
            // A null parent makes the GetType call below throw NullReferenceException.
            _parent = parent;

            _properties = new Dictionary<string, Property>();
            foreach (var info in _parent.GetType().GetRuntimeProperties()) {
                var property = new Property();
                property.Name = info.Name;
                // A repeated name, e.g. a property hidden with new in a derived type, is indexed
                // once.
                _properties[property.Name] = property;
            }
        }

        public Property this[string propertyName]
        {
            get
            {
                return _properties [propertyName];
            }
        }

        /// <summary>
        /// The list is a fresh copy, but it holds the same Property objects as the dictionary, so
        /// changing one changes both.
        /// </summary>
        public List<Property> ToList()
        {
            var list = new List<Property> ();

            foreach (var property in _properties.Values)
            {
                list.Add (property);
            }

            return list;
        }
    }

    public class Property
    {
        public string Name { get; set; }
        public object Value { get; set; } 
        public Type DataType { get; set; }
    }
}
