// Stand-in for Infra.Formy.Utilites (in-house Infra helpers, not available): empty; only IntroFrm's `using static` needs the type.
namespace Infra.Formy
{
    public static class Utilites
    {
    }
}
