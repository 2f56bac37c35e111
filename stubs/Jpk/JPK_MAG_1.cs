// Stand-in for Jpk.Forms.JPK_MAG_1 (classes for the Ministry of Finance JPK_MAG(1) schema, separate library not available): only the members CntrlJPKMagazyn uses, with XmlSerializer names and order.
using System;
using System.Xml.Serialization;

// Namespaces and element order follow the public schema Schemat_JPK_MAG(1)_v1-0.xsd
// (target namespace http://jpk.mf.gov.pl/wzor/2016/03/09/03093/; the subject's identifier and
// address are the etd types of http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/).
// The WZ and MM sections of the schema are left out because the sources do not use them.
namespace Jpk.Forms.JPK_MAG_1
{
    internal static class Ns
    {
        public const string Jpk = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";
        public const string Etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";
        public const string Kck = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2013/05/23/eD/KodyCECHKRAJOW/";
    }

    [XmlRoot("JPK", Namespace = Ns.Jpk)]
    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPK
    {
        [XmlElement(Order = 1)] public TNaglowek Naglowek { get; set; }
        [XmlElement(Order = 2)] public JPKPodmiot1 Podmiot1 { get; set; }
        [XmlElement(Order = 3)] public string Magazyn { get; set; }
        [XmlElement(Order = 4)] public JPKPZ PZ { get; set; }
        [XmlElement(Order = 5)] public JPKRW RW { get; set; }
    }

    [XmlType(Namespace = Ns.Jpk)]
    public class TNaglowek
    {
        [XmlElement(Order = 1)] public TNaglowekKodFormularza KodFormularza { get; set; }
        [XmlElement(Order = 2)] public sbyte WariantFormularza { get; set; }
        [XmlElement(Order = 3)] public int CelZlozenia { get; set; }
        [XmlElement(Order = 4)] public DateTime DataWytworzeniaJPK { get; set; }
        [XmlElement(Order = 5, DataType = "date")] public DateTime DataOd { get; set; }
        [XmlElement(Order = 6, DataType = "date")] public DateTime DataDo { get; set; }
        [XmlElement(Order = 7)] public currCode_Type DomyslnyKodWaluty { get; set; }
        [XmlElement(Order = 8)] public TKodUS KodUrzedu { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class TNaglowekKodFormularza
    {
        [XmlAttribute] public string kodSystemowy { get; set; } = "JPK_MAG (1)";
        [XmlAttribute] public string wersjaSchemy { get; set; } = "1-0";
        [XmlText] public TKodFormularza Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKPodmiot1
    {
        [XmlElement(Order = 1)] public TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu { get; set; }
        [XmlElement(Order = 2)] public TAdresPolski AdresPodmiotu { get; set; }
    }

    [XmlType(Namespace = Ns.Etd)]
    public class TIdentyfikatorOsobyNiefizycznej
    {
        [XmlElement(Order = 1)] public string NIP { get; set; }
        [XmlElement(Order = 2)] public string PelnaNazwa { get; set; }
        [XmlElement(Order = 3)] public string REGON { get; set; }
    }

    [XmlType(Namespace = Ns.Etd)]
    public class TAdresPolski
    {
        [XmlElement(Order = 1)] public TKodKraju KodKraju { get; set; }
        [XmlElement(Order = 2)] public string Wojewodztwo { get; set; }
        [XmlElement(Order = 3)] public string Powiat { get; set; }
        [XmlElement(Order = 4)] public string Gmina { get; set; }
        [XmlElement(Order = 5)] public string Ulica { get; set; }
        [XmlElement(Order = 6)] public string NrDomu { get; set; }
        [XmlElement(Order = 7)] public string NrLokalu { get; set; }
        [XmlElement(Order = 8)] public string Miejscowosc { get; set; }
        [XmlElement(Order = 9)] public string KodPocztowy { get; set; }
        [XmlElement(Order = 10)] public string Poczta { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKPZ
    {
        [XmlElement("PZWartosc", Order = 1)] public JPKPZPZWartosc[] PZWartosc { get; set; }
        [XmlElement("PZWiersz", Order = 2)] public JPKPZPZWiersz[] PZWiersz { get; set; }
        [XmlElement(Order = 3)] public JPKPZPZCtrl PZCtrl { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKPZPZWartosc
    {
        [XmlElement(Order = 1)] public string NumerPZ { get; set; }
        [XmlElement(Order = 2, DataType = "date")] public DateTime DataPZ { get; set; }
        [XmlElement(Order = 3)] public decimal WartoscPZ { get; set; }
        [XmlElement(Order = 4, DataType = "date")] public DateTime DataOtrzymaniaPZ { get; set; }
        [XmlElement(Order = 5)] public string Dostawca { get; set; }
        [XmlElement(Order = 6)] public string NumerFaPZ { get; set; }
        [XmlElement(Order = 7, DataType = "date")] public DateTime DataFaPZ { get; set; }
        [XmlIgnore] public bool DataFaPZSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKPZPZWiersz
    {
        [XmlElement(Order = 1)] public string Numer2PZ { get; set; }
        [XmlElement(Order = 2)] public string KodTowaruPZ { get; set; }
        [XmlElement(Order = 3)] public string NazwaTowaruPZ { get; set; }
        [XmlElement(Order = 4)] public decimal IloscPrzyjetaPZ { get; set; }
        [XmlElement(Order = 5)] public string JednostkaMiaryPZ { get; set; }
        [XmlElement(Order = 6)] public decimal CenaJednPZ { get; set; }
        [XmlElement(Order = 7)] public decimal WartoscPozycjiPZ { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKPZPZCtrl
    {
        [XmlElement(DataType = "integer", Order = 1)] public string LiczbaPZ { get; set; }
        [XmlElement(Order = 2)] public decimal SumaPZ { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKRW
    {
        [XmlElement("RWWartosc", Order = 1)] public JPKRWRWWartosc[] RWWartosc { get; set; }
        [XmlElement("RWWiersz", Order = 2)] public JPKRWRWWiersz[] RWWiersz { get; set; }
        [XmlElement(Order = 3)] public JPKRWRWCtrl RWCtrl { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKRWRWWartosc
    {
        [XmlElement(Order = 1)] public string NumerRW { get; set; }
        [XmlElement(Order = 2, DataType = "date")] public DateTime DataRW { get; set; }
        [XmlElement(Order = 3)] public decimal WartoscRW { get; set; }
        [XmlElement(Order = 4, DataType = "date")] public DateTime DataWydaniaRW { get; set; }
        [XmlElement(Order = 5)] public string SkadRW { get; set; }
        [XmlElement(Order = 6)] public string DokadRW { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKRWRWWiersz
    {
        [XmlElement(Order = 1)] public string Numer2RW { get; set; }
        [XmlElement(Order = 2)] public string KodTowaruRW { get; set; }
        [XmlElement(Order = 3)] public string NazwaTowaruRW { get; set; }
        [XmlElement(Order = 4)] public decimal IloscWydanaRW { get; set; }
        [XmlElement(Order = 5)] public string JednostkaMiaryRW { get; set; }
        [XmlElement(Order = 6)] public decimal CenaJednRW { get; set; }
        [XmlElement(Order = 7)] public decimal WartoscPozycjiRW { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = Ns.Jpk)]
    public class JPKRWRWCtrl
    {
        [XmlElement(DataType = "integer", Order = 1)] public string LiczbaRW { get; set; }
        [XmlElement(Order = 2)] public decimal SumaRW { get; set; }
    }

    [XmlType(Namespace = Ns.Jpk)]
    public enum currCode_Type
    {
        PLN
    }

    [XmlType(Namespace = Ns.Jpk)]
    public enum TKodFormularza
    {
        JPK_MAG
    }

    [XmlType(Namespace = Ns.Kck)]
    public enum TKodKraju
    {
        PL
    }

    /// <summary>
    /// Tax-office codes. CntrlJPKMagazyn parses "Item" + code (e.g. Item1471), each member needing
    /// [XmlEnum("1471")]. The code list is filled by the JPK task; until then every export stops with
    /// the "Błędny kod urzędu skarbowego" message.
    /// </summary>
    [XmlType(Namespace = Ns.Etd)]
    public enum TKodUS
    {
    }
}
