// Stand-in for the ELO DMS client library (its EloMetaDataAttribute), which is not served here: marks a property of a
// container as an ELO index field of the given name.
using System;

namespace CYVETO.DMS
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EloMetaDataAttribute : Attribute
    {
        public EloMetaDataAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
