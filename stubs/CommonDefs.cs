// Stand-in for the shared definitions library (namespace Symfonia.Common.Defs), which no registry
// here serves. Written from the calls made in src/: only those members exist.
using System;
using System.ComponentModel;
using System.Reflection;

namespace Symfonia.Common.Defs
{
    /// <summary>
    /// Identifies a record; src/ calls none of its members.
    /// </summary>
    public interface IIdentifier
    {
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The Description attribute of the value's field, or the value's name where there is none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
