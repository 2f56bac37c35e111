namespace Obiadek43
{
  using System;
  using System.Data;

  /// <summary>
  /// Klasa procedur i funkcji
  /// </summary>
  class ProcFun
  {
    #region Procedury i funkcje - specyficzne dla aplikacji Obiad

    /// <summary>
    /// Pobiera wydania na dzien
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pData">Data</param>
    /// <param name="pDS">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet DajWydaniaNaDzien(int pPodmiot, DateTime pData, DataSet pDS)
    {
      // Reads the set from a table-valued function in dbo. The result goes into a table named
      // WydaniaPosilkow, which DajWydaniaGrupyNaDzien also fills.
      Module1.db.PolDajDS_DA( "select * from dbo.FunkcjaWydaniaPosilkowWszystkieNaDzien(@0, @1)", "WydaniaPosilkow", pDS, pPodmiot, DbType.Int32, 1, pData, DbType.DateTime, 10);

      return pDS;
    } // public static DataSet DajWydaniaNaDzien(int pPodmiot, DateTime pData, DataSet pDS)

    /// <summary>
    /// Pobiera wydania na dzien dla grupy
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pGrupa">Grupa</param>
    /// <param name="pData">Data</param>
    /// <param name="pDS">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet DajWydaniaGrupyNaDzien(int pPodmiot, int pGrupa, DateTime pData, DataSet pDS)
    {
      // The argument order is podmiot, group, date. It has to match the function's own parameter
      // order, which differs from the normy functions below.
      Module1.db.PolDajDS_DA( "select * from dbo.FunkcjaWydaniaPosilkowGrupaNaDzien(@0, @1, @2)", "WydaniaPosilkow", pDS, pPodmiot, DbType.Int32, 1, pGrupa, DbType.Int32, 1, pData, DbType.DateTime, 10);

      return pDS;
    } // public static DataSet DajWydaniaGrupyNaDzien(int pPodmiot, int pGrupa, DateTime pData, DataSet pDS)

    /// <summary>
    /// Pobiera normy kategoriowe na dzien
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pData">Data</param>
    /// <param name="pGrupaPisilkow">Grupa posilkow</param>
    /// <param name="pDS">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet DajNormyPosilkowNaDzien(int pPodmiot, DateTime pData, int pGrupaPisilkow, DataSet pDS)
    {
      // Here the order is podmiot, date, group, and the result goes into a table named NormyKat.
      Module1.db.PolDajDS_DA( "select * from dbo.FunkcjaNormyPosilkowNaDzien(@0, @1, @2)", "NormyKat", pDS, pPodmiot, DbType.Int32, 1, pData, DbType.DateTime, 10, pGrupaPisilkow, DbType.Int32, 32);

      return pDS;
    } // static public DataSet DajNormyPosilkowNaDzien(int pPodmiot, DateTime pData, int pGrupaPisilkow, DataSet pDS)

    /// <summary>
    /// Pobiera normy posilkow na dzien
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pData">Data</param>
    /// <param name="pGrupaPisilkow">Grupa posilkow</param>
    /// <param name="pDS">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet DajNormyPosilkowNaDzienNext(int pPodmiot, DateTime pData, int pGrupaPisilkow, DataSet pDS)
    {
      // Uses the same parameter order and the same NormyKat table as DajNormyPosilkowNaDzien, so
      // one DataSet should not be filled by both when their results must stay apart.
      Module1.db.PolDajDS_DA( "select * from dbo.FunkcjaNormyPosilkowNaDzienNext(@0, @1, @2)", "NormyKat", pDS, pPodmiot, DbType.Int32, 1, pData, DbType.DateTime, 10, pGrupaPisilkow, DbType.Int32, 32);

      return pDS;
    } // static public DataSet DajNormyPosilkowNaDzienNext(int pPodmiot, DateTime pData, int pGrupaPisilkow, DataSet pDS)

    #endregion // Procedury i funkcje - specyficzne dla aplikacji Obiad

  }
}
