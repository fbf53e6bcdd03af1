using System;
using System.Collections;
using System.ComponentModel;

namespace AcadLibCs3d
{
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Orders grid properties by PropertyOrder value ascending, then by name; properties
        /// without the attribute get order 0.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);

            ArrayList orderedNames = new ArrayList();
            foreach (PropertyDescriptor pd in pdc)
            {
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    PropertyOrderAttribute poa = (PropertyOrderAttribute)attribute;
                    orderedNames.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    orderedNames.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }
            // All the elements have been added to the new list.
            // Now sort using the PropertyOrderPair classes IComparable implementation
            orderedNames.Sort();

            // We now need an array of strings. This we will pass to one of the sort methods avaliable for a 
            // PropertyDescriptorCollection - its most convininet not to have to write our own sort algorithm
            ArrayList sorted = new ArrayList();
            foreach (PropertyOrderPair pop in orderedNames)
            {
                sorted.Add(pop.Name);
            }
            // Sort by name array takes the given order; it avoids writing a custom comparer for
            // the collection.
            return pdc.Sort((string[])sorted.ToArray(typeof(string)));
        }
    }
    // Each property of a sorted type can have a PropertyOrder Attribute.
    // This is used for determening the sort order of properties.
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }
        public int Order
        {
            get { return _order; }
        }
    }
    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get { return _name; }
        }
        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }
        /// <summary>
        /// A lower order sorts first, so order 1 comes before 2, and the attribute-less 0 comes
        /// before both. Equal orders fall back to culture-sensitive name comparison.
        /// </summary>
        public int CompareTo(object obj)
        {
            int val = ((PropertyOrderPair)obj)._order;
            if (val == _order)
            {
                string arg = ((PropertyOrderPair)obj)._name;
                // orders are equal, sort by name
                return string.Compare(_name, arg);
            }
            else if (val > _order)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
    }
}
