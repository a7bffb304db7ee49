/*
 * Attribute that attaches one settable description string to any kind of code element.
 */
using System;
using System.Linq;

namespace DrareTra.Utilities
{
    [AttributeUsage(AttributeTargets.All)]
    public class DescAttribute : System.Attribute
    {
        public string Desc { get; set; }

        public DescAttribute(string desc)
        {
            Desc = desc;
        }
    }
}
