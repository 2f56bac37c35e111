// Stand-in for Infra.Standardy.IKlasaDziedzinowa (in-house Infra domain-class interface, not available): the 4 members all 22 domain classes implement.
namespace Infra.Standardy
{
    public interface IKlasaDziedzinowa
    {
        IKlasaDziedzinowa I_PobierzObiekt(string klucz);
        bool I_SprawdzPoprawnosc(string klucz);
        string I_PobierzOpis(string klucz);
        string I_DajKlucz();
    }
}
