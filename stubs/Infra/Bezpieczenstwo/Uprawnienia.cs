// Stand-in for Infra.Bezpieczenstwo.Uprawnienia (in-house Infra permissions object, not available): type only; Obiadek stores it and never reads it.
namespace Infra.Bezpieczenstwo
{
    public class Uprawnienia
    {
    }
}
