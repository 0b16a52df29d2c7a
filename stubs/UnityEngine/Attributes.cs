// Stand-in for UnityEngine's RequireComponent (honoured by AddComponent), ExecuteInEditMode and
// AddComponentMenu attributes, and the UnityEngine.UI namespace (named only in a using; a namespace
// of another assembly exists for the compiler only when it holds a type).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.UI
{
    sealed class NamespaceMarker
    {
    }
}
