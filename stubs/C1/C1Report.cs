// Stand-in for ComponentOne C1.Win.C1Report.C1Report (C1Report library, not available): type only, a parameter type of CtrlRaporty.PokazRaportNowy.
namespace C1.Win.C1Report
{
    public class C1Report : System.ComponentModel.Component
    {
    }
}
