/*
 * Builds a three-item list holding an int, a double and a string; Exetute has an empty body.
 */
using System.Collections.Generic;

namespace WELVINIA
{
    public class UnitTest
    {

        public List<object> GetObjects()
        {
            List<object> l = new List<object>();
            l.Add(1);
            l.Add(1.1);
            l.Add("AAA");
            return l;
        }

        public void Exetute()
        {
        }

    }
}
