using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// The least user experience level at which the property list box shows the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AccessLevelPropertyListBoxAttribute : Attribute
    {
        public enum LevelEnum
        {
            Simple,
            Basic,
            Extended,
            Advanced,
            Level1,
            Level2,
        }

        public AccessLevelPropertyListBoxAttribute(LevelEnum level)
        {
            Level = level;
        }

        public LevelEnum Level { get; private set; }
    }
}
