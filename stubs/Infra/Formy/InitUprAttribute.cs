// Stand-in for Infra.Formy.InitUprAttribute (in-house Infra framework marker, not available): "initialise permissions" marker on domain classes; nothing reads it.
using System;

namespace Infra.Formy
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InitUprAttribute : Attribute
    {
    }
}
