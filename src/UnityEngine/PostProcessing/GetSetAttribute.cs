using System;

namespace UnityEngine.PostProcessing
{
    /// <summary>
    /// Stores the name given at construction in a readonly field; dirty is the only field that can
    /// change afterwards.
    /// </summary>
    public sealed class GetSetAttribute : PropertyAttribute
    {
        public readonly string name;
        public bool dirty;

        public GetSetAttribute(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// Attribute used to set a min value on a float within a Settings class.
    /// </summary>
    public sealed class MinAttribute : PropertyAttribute
    {
        /// <summary>
        /// Gets the minimum value for a variable.
        /// </summary>
        public readonly float min;

        /// <param name="min">The minimum value</param>
        public MinAttribute(float min)
        {
            this.min = min;
        }
    }

    /// <summary>
    /// Holds only the name of the drawing method; nothing here checks that it exists.
    /// </summary>
    public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// The method name to use to draw the trackball.
        /// </summary>
        public readonly string method;

        /// <param name="method">The method to use</param>
        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    /// <summary>
    /// Carries no data, so only its presence on a field matters.
    /// </summary>
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        public TrackballGroupAttribute()
        {
        }
    }
}
