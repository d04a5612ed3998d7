using System.Runtime.CompilerServices;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>Helper class used to handle generic animations created via the DOTween Animation Wizard</summary>
    public static class DOTweenAnimationExtensions
    {
        /// <summary>
        /// Returns TRUE if the given type is the same as, or a subclass of, T
        /// </summary>
        public static bool IsSameOrSubclassOf<T>(this Component t)
        {
            // Runtime `is` test: true for T, its subclasses or interfaces it implements; false
            // when t is null.
            return t is T;
        }
    }
}
