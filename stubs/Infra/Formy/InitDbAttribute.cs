// Stand-in for Infra.Formy.InitDbAttribute (in-house Infra framework marker, not available): "initialise DB" marker on domain classes; nothing reads it.
using System;

namespace Infra.Formy
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class InitDbAttribute : Attribute
    {
    }
}
