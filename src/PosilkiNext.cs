namespace Obiadek43
{
  using System;
  using System.Data;
  using Infra.Formy;
  using Infra.Standardy;

  /// <summary>
  /// Klasa posilkow
  /// 
  /// Identyfikator - Podmiot, DataPosilku, Typ.
  /// </summary>
  [InitDb]
  [InitUpr]
  public class PosilkiNext : IKlasaDziedzinowa
  {
    /// <summary>
    /// Podmiot
    /// </summary>
    public int? podmiot = 0;

    /// <summary>
    /// Data posilku
    /// </summary>
    public DateTime? dataPosilku = DateTime.MinValue;

    /// <summary>
    /// Typ posilku
    /// </summary>
    public int? typ = 0;

    /// <summary>
    /// Ilosc dzieci
    /// </summary>
    public int? iloscDzieci = 0;

    /// <summary>
    /// Ilosc personelu
    /// </summary>
    public int? iloscPersonelu = 0;

    /// <summary>
    /// Ilosc pozostala
    /// </summary>
    public int? iloscPozost = 0;

    /// <summary>
    /// Rozklad na wszystkie grupy osob
    /// </summary>
    public string rozkladOsob = "";

    /// <summary>
    /// Menu posilku
    /// </summary>
    public string menu = "";

    /// <summary>
    /// Oper
    /// </summary>
    public string oper = "";

    /// <summary>
    /// Data i czas modyfikacji
    /// </summary>
    public DateTime? dataCzas = DateTime.MinValue;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public PosilkiNext(int? podmiot, DateTime? dataPosilku, int? typ, int? iloscDzieci, int? iloscPersonelu, int? iloscPozost, string rozkladOsob, string menu, string oper, DateTime? dataCzas)
    {
      this.podmiot = podmiot;
      this.dataPosilku = dataPosilku;
      this.typ = typ;
      this.iloscDzieci = iloscDzieci;
      this.iloscPersonelu = iloscPersonelu;
      this.iloscPozost = iloscPozost;
      this.rozkladOsob = rozkladOsob;
      this.menu = menu;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    /// <summary>
    /// Konstruktor niejawny
    /// </summary>
    public PosilkiNext()
    {
    }

    /// <summary>
    /// Sciaga obiekty posilek
    /// </summary>
    /// <param name="ds">Dataset do ktorego sciaga posilki</param>
    /// <returns>Dataset z obiektami posilek</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
      // The select names the columns in lower case, and the key below looks them up as Podmiot,
      // DataPosilku and Typ. DataTable column lookup falls back to a case-insensitive match, so
      // both spellings reach the same columns.
      Module1.db.PolDajDS_DA( "select podmiot, dataPosilku, typ, iloscDzieci, iloscPersonelu, iloscPozost, rozkladOsob, menu, oper, dataCzas from PosilkiNext", "PosilkiNext", ds);
      // The three-column key lets callers use Rows.Find on Podmiot, DataPosilku and Typ. Setting
      // it throws if the filled table already holds two rows with the same three values.
      ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] { ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"] };

      return ds;
    } // static public DataSet DajWszystko(DataSet ds)

    /// <summary>
    /// Sciaga obiekt posilek
    /// </summary>
    /// <param name="podmiot">Podmiot</param>
    /// <param name="dataPosilku">Data posilku</param>
    /// <param name="typ">Typ posilku</param>
    /// <returns>Obiekt posilek</returns>
    public static PosilkiNext DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ)
    {
      DataTable dt;

      // Each parameter goes as a triple of value, DbType and size. A null part is sent as
      // DBNull.Value with size 1, and under standard SQL comparison "=NULL" matches no row, so a
      // null key part always yields null here. Typ is sent as Int16, while podmiot is sent as
      // Int32.
      dt = Module1.db.PolDajDT_DA( "select podmiot, dataPosilku, typ, iloscDzieci, iloscPersonelu, iloscPozost, rozkladOsob, menu, oper, dataCzas from PosilkiNext where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1);

      PosilkiNext x = null;
      // Only the first row is used, since the three-column key should match at most one row. No
      // match leaves x null.
      if( dt.Rows.Count > 0) 
        x = DataRow2PosilkiNext( dt.Rows[0]);

      return x;
    } // static public PosilkiNext DajObiekt( int? Podmiot, DateTime? DataPosilku, int? Typ)

    /// <summary>
    /// Czy istnieje obiekt posilek
    /// </summary>
    /// <param name="podmiot">Podmiot</param>
    /// <param name="dataPosilku">Data posilku</param>
    /// <param name="typ">Typ posilku</param>
    /// <returns>True - obiekt istnieje, False - nie istnieje</returns>
    public static bool CzyIstnieje( int? podmiot, DateTime? dataPosilku, int? typ)
    {
      int a = 0;

      // Uses the same key comparison as DajObiekt, so a null key part always gives false.
      a = Module1.db.PolDajInt( "select count(*) from PosilkiNext where Podmiot=@0 AND DataPosilku=@1 AND Typ=@2", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1);

      return a > 0;
    } // static public bool CzyIstnieje( int? Podmiot, DateTime? DataPosilku, int? Typ)

    /// <summary>
    /// Dopisywanie do tabeli posilki
    /// </summary>
    /// <returns>Czy dopisal</returns>
    public bool Dopisz()
    {
      // DataCzas is taken from the server's GetDate(), so the dataCzas field is never written.
      // Unlike the other text fields, oper has no null guard, because its Length is read while the
      // arguments are built. It must therefore be non-null.
      Module1.db.PolBezW( "insert into PosilkiNext(Podmiot, DataPosilku, Typ, IloscDzieci, IloscPersonelu, IloscPozost, RozkladOsob, Menu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1, iloscDzieci != null ? (object)iloscDzieci : DBNull.Value, DbType.Int16, iloscDzieci != null ? 2 : 1, iloscPersonelu != null ? (object)iloscPersonelu : DBNull.Value, DbType.Int16, iloscPersonelu != null ? 2 : 1, iloscPozost != null ? (object)iloscPozost : DBNull.Value, DbType.Int16, iloscPozost != null ? 2 : 1, rozkladOsob != null ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, rozkladOsob != null ? rozkladOsob.Length : 1, menu != null ? (object)menu : DBNull.Value, DbType.AnsiString, menu != null ? menu.Length : 1, oper, DbType.AnsiString, oper.Length);

      return true;
    } // public bool Dopisz()

    /// <summary>
    /// Modyfikowanie obiektu posilek
    /// </summary>
    /// <returns>Czy zmodyfikowal</returns>
    public bool Modyfikuj()
    {
      // The WHERE clause (@9..@11) repeats the key values from the SET clause (@0..@2). The row is
      // found by the object's current key and the same key is written back, so this method cannot
      // change a row's key.
      Module1.db.PolBezW( "update PosilkiNext set Podmiot=@0, DataPosilku=@1, Typ=@2, IloscDzieci=@3, IloscPersonelu=@4, IloscPozost=@5, RozkladOsob=@6, Menu=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and DataPosilku=@10 and Typ=@11", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1, iloscDzieci != null ? (object)iloscDzieci : DBNull.Value, DbType.Int16, iloscDzieci != null ? 2 : 1, iloscPersonelu != null ? (object)iloscPersonelu : DBNull.Value, DbType.Int16, iloscPersonelu != null ? 2 : 1, iloscPozost != null ? (object)iloscPozost : DBNull.Value, DbType.Int16, iloscPozost != null ? 2 : 1, rozkladOsob != null ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, rozkladOsob != null ? rozkladOsob.Length : 1, menu != null ? (object)menu : DBNull.Value, DbType.AnsiString, menu != null ? menu.Length : 1, oper, DbType.AnsiString, oper.Length, podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1);

      return true;
    } // public bool Modyfikuj()

    /// <summary>
    /// Usuniecie z tabeli posilki
    /// </summary>
    /// <returns>Czy usunal</returns>
    public bool Usun()
    {
      Module1.db.OtworzPolaczenie();
      // Commit, rollback and the closing of the connection happen only when transakcja is true. A
      // false result leaves all three to the code that holds the transaction.
      bool transakcja = Module1.db.OtworzTransakcje();

      dataCzas = DateTime.Now;
      try
      {
        // The update runs before the delete in the same transaction, so the row receives the
        // current oper and server time just before removal. A failure in either step rolls back
        // both, but only when this call owns the transaction.
        Modyfikuj();

        Module1.db.PolBezW( "delete from PosilkiNext where Podmiot=@0 and DataPosilku=@1 and Typ=@2 ", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null ? 4 : 1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null ? 4 : 1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null? 2 : 1);

        if( transakcja)
        {
          Module1.db.ZamknijTransakcje( true);
          Module1.db.ZamknijPolaczenie();
        }
      }
      catch( System.Exception wyj)
      {
        if( transakcja)
        {
          Module1.db.ZamknijTransakcje( false);
          Module1.db.ZamknijPolaczenie();
        }

        // The exception is passed on after the rollback, so a failed delete never returns true.
        throw wyj;
      }

      return true;
    } // public bool Usun()

    /// <summary>
    /// Konwersja wiersza tabeli na obiekt posilek
    /// </summary>
    /// <param name="dr">Wiersz tabeli</param>
    /// <returns>Obiekt posilek</returns>
    public static PosilkiNext DataRow2PosilkiNext(DataRow dr)
    {
      try
      {
        // The fields start at their initializers (0, DateTime.MinValue, ""). A column that is
        // missing or fails to parse keeps that default, while a DBNull column gives null.
        PosilkiNext x = new PosilkiNext();

        // Each field has its own try, so one bad column does not stop the others. For example, Typ
        // holding "abc" leaves typ at 0, while Podmiot "12" still gives 12.
        try { x.podmiot = dr.IsNull( "Podmiot") ? (int?)null : int.Parse( dr["Podmiot"].ToString()); } catch {}
        // The date goes through ToString and Parse in the current culture, so the round trip
        // depends on the same culture being in force on both sides.
        try { x.dataPosilku = dr.IsNull( "DataPosilku") ? (DateTime?)null : DateTime.Parse( dr["DataPosilku"].ToString()); } catch {}
        try { x.typ = dr.IsNull( "Typ") ? (int?)null : int.Parse( dr["Typ"].ToString()); } catch {}
        try { x.iloscDzieci = dr.IsNull( "IloscDzieci") ? (int?)null : int.Parse( dr["IloscDzieci"].ToString()); } catch {}
        try { x.iloscPersonelu = dr.IsNull( "IloscPersonelu") ? (int?)null : int.Parse( dr["IloscPersonelu"].ToString()); } catch {}
        try { x.iloscPozost = dr.IsNull( "IloscPozost") ? (int?)null : int.Parse( dr["IloscPozost"].ToString()); } catch {}
        try { x.rozkladOsob = dr.IsNull( "RozkladOsob") ? null : dr["RozkladOsob"].ToString(); } catch {}
        try { x.menu = dr.IsNull( "Menu") ? null : dr["Menu"].ToString(); } catch {}
        try { x.oper = dr.IsNull( "Oper") ? null : dr["Oper"].ToString(); } catch {}
        try { x.dataCzas = dr.IsNull( "DataCzas") ? (DateTime?)null : DateTime.Parse( dr["DataCzas"].ToString()); } catch {}

        return x;
      }
      catch
      {
        return null;
      }
    } // static public PosilkiNext DataRow2PosilkiNext(DataRow dr)

    /// <summary>
    /// Szuka posilek w datatable
    /// </summary>
    /// <param name="x">Obiekt posilek, ktory szukamy</param>
    /// <param name="dt">Datatable, w ktorej szukamy</param>
    /// <returns>Pozycja w datatable</returns>
    public static int SzukajPozWDT( PosilkiNext x, DataTable dt)
    {
      if( x != null)
      {
        int q = 0;

        // Both sides are compared as strings. A null key field and a DBNull cell both give "", so
        // they count as equal. DataPosilku is compared with its time part, in the current
        // culture's format.
        while( q < dt.Rows.Count && ( dt.Rows[q]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[q]["DataPosilku"].ToString() != x.dataPosilku.ToString() || dt.Rows[q]["Typ"].ToString() != x.typ.ToString()))
          q++;

        // Returns the index of the first matching row, or -1 when nothing matches or x is null.
        return q == dt.Rows.Count ? -1 : q;
      }

      return -1;
    } // static public int SzukajPozWDT( PosilkiNext x, DataTable dt)

    /// <summary>
    /// Szuka posilek w datatable po zadanym polu wartoscia
    /// </summary>
    /// <param name="nazwaKolumny">Nazwa kolumny</param>
    /// <param name="wartKolumny">Wartosc kolumny</param>
    /// <param name="dt">Datatable, w ktorej szukamy</param>
    /// <returns>Obiekt posilek</returns>
    public static PosilkiNext SzukajPozWDTPoKolumnie( string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int q = 0;

        // The comparison is exact and case-sensitive, and the first match wins. An unknown column
        // name throws, and that error is turned into null below.
        while( q < dt.Rows.Count && dt.Rows[q][nazwaKolumny].ToString() != wartKolumny)
          q++;

        if( q == dt.Rows.Count)
          return null;

        return PosilkiNext.DataRow2PosilkiNext( dt.Rows[q]);
      }
      catch
      {
        return null;
      }
    } // static public PosilkiNext SzukajPozWDTPoKolumnie( string nazwaKolumny, string wartKolumny, DataTable dt)

    #region IKlasaDziedzinowa Members

    /// <summary>
    /// Metoda interfejsu, uzywana w uniwersalnym interfejsie uzytkownika
    /// </summary>
    /// <param name="klucz">Klucz wyszukiwania</param>
    /// <returns>Obiekt dziedzinowy lub null</returns>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      return null;
    } // public IKlasaDziedzinowa I_PobierzObiekt(string klucz)

    /// <summary>
    /// Metoda interfejsu, uzywana w uniwersalnym interfejsie uzytkownika
    /// </summary>
    /// <param name="klucz">Klucz wyszukiwania</param>
    /// <returns>True - klucz jest obsluzony i spelnia warunki biznesowe, False - warunki biznesowe nie spelnione </returns>
    public bool I_SprawdzPoprawnosc(string klucz)
    { 
      return false;
    } // public bool I_SprawdzPoprawnosc(string klucz)

    /// <summary>
    /// Metoda interfejsu, uzywana w uniwersalnym interfejsie uzytkownika
    /// </summary>
    /// <param name="klucz">Klucz wyszukiwania</param>
    /// <returns>Podpowiedzi opisowe</returns>
    public string I_PobierzOpis(string klucz)
    {
      return "";
    } // public string I_PobierzOpis(string klucz)

    /// <summary>
    /// Metoda interfejsu, uzywana w uniwersalnym interfejsie uzytkownika
    /// </summary>
    /// <returns>Wygenerowany klucz dla bierzacego obiektu</returns>
    public string I_DajKlucz()
    {
      return "";

    } // public string I_DajKlucz()

    #endregion

    #region Metody dodatkowe - specyficzne dla aplikacji Obiad

    /// <summary>
    /// Czy sa posilki dla grupy
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pGrupaPosilkow">Grupa posilkow</param>
    /// <returns>True - sa, False - nie ma</returns>
    public static bool CzySaPosilkiDlaGrupy(int pPodmiot, int pGrupaPosilkow)
    {
      // @0 appears twice, so the meal and its definition must belong to the same podmiot. A meal
      // counts only if its Typ is defined in DefPosilkow for the given group.
      string s = @"
                 select count(*) from PosilkiNext where 
                    PosilkiNext.Podmiot=@0 and
                    exists(select * from DefPosilkow where DefPosilkow.Typ=PosilkiNext.Typ and DefPosilkow.Podmiot=@0 and DefPosilkow.IdGrupy=@1)";

      return Module1.db.PolDajInt( s, pPodmiot, DbType.Int32, 32, pGrupaPosilkow, DbType.Int32, 32) > 0;
    } // static public bool CzySaPosilkiDlaGrupy(int pPodmiot, int pGrupaPosilkow)

    /// <summary>
    /// Czy sa posilki dla dnia
    /// </summary>
    /// <param name="pPodmiot">Identyfikator podmiotu</param>
    /// <param name="pDataPosilku">Data posilku</param>
    /// <returns>True - sa, False - nie ma</returns>
    public static bool CzyIstniejeWDniu(int pPodmiot, DateTime pDataPosilku)
    {
      int a = 0;

      // DataPosilku is compared exactly. A pDataPosilku with a time part matches only rows with
      // that same time, not the whole day.
      a = Module1.db.PolDajInt( "select count(*) from PosilkiNext where Podmiot=@0 and DataPosilku=@1 ", pPodmiot, DbType.Int32, 32, pDataPosilku, DbType.DateTime, 10);

      return a > 0;
    } // static public bool CzyIstniejeWDniu(int pPodmiot, DateTime pDataPosilku)

    /// <summary>
    /// Pobiera posilki na dzien
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pDataPosilku">Data posilku</param>
    /// <param name="ds">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet NaDzien(int pPodmiot, DateTime pDataPosilku, DataSet ds)
    {
      // Typ>0 leaves out rows whose Typ is zero, negative or null.
      Module1.db.PolDajDS_DA( "select * from PosilkiNext where Podmiot=@0 and DataPosilku=@1 and Typ>0 ", "PosilkiNext", ds, pPodmiot, DbType.Int32, 32, pDataPosilku, DbType.DateTime, 10);
      ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] { ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"] };

      return ds;
    } // static public DataSet NaDzien(int pPodmiot, DateTime pDataPosilku, DataSet ds)

    /// <summary>
    /// Pobiera posilki na dzien z filtrem
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pData">Data posilku</param>
    /// <param name="pFiltr">Filtr</param>
    /// <param name="ds">Dataset do uzupelnienia</param>
    /// <returns>Uzupelniony dataset</returns>
    public static DataSet DajPosilkiDnia(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)
    {
      // pFiltr is SQL text and must not be null. An empty filter adds nothing. A filter such as
      // "Typ=1 or Typ=2" becomes " and (Typ=1 or Typ=2)", and the parentheses keep the OR inside
      // the podmiot and date conditions.
      if( pFiltr.Length > 0)
        pFiltr = " and (" + pFiltr + ")";

      // pData.Date drops the time of day, so 14:30 on a day is looked up as midnight of that day.
      Module1.db.PolDajDS_DA( "select * from PosilkiNext where Podmiot=@0 and DataPosilku=@1" + pFiltr, "PosilkiNext", ds, pPodmiot, DbType.Int32, 32, pData.Date, DbType.DateTime, 10);
      ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] { ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"] };

      return ds;
    } // static public DataSet DajPosilkiDnia(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)

    /// <summary>
    /// Sprawdza, czy istnieje norma
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pNorma">Norma</param>
    /// <returns>True - istnieje, False - nie istnieje</returns>
    public static bool CzyIstniejeNorma(int pPodmiot, string pNorma)
    {
      int a = 0;

      // pNorma is used as a LIKE pattern, so any % or _ in it acts as a wildcard. Without
      // wildcards this is an exact match. pNorma must be non-null, since its Length is read.
      a = Module1.db.PolDajInt( "select count(*) from PosilkiNext where Podmiot=@0 and RozkladOsob like @1 ", pPodmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length);

      return a > 0;
    } // static public bool CzyIstniejeNorma(int pPodmiot, string pNorma)

    /// <summary>
    /// Usuwa prognozy do daty
    /// </summary>
    /// <param name="pPodmiot">Podmiot</param>
    /// <param name="pDataPosilku">Data</param>
    public static void UsunPrognozyDoDaty(int pPodmiot, DateTime pDataPosilku)
    {
      // The comparison is inclusive and ignores Typ. It removes every row of the podmiot dated up
      // to and including pDataPosilku, where a time part in pDataPosilku also moves the cut-off.
      Module1.db.PolBezW( "delete from PosilkiNext where Podmiot=@0 and DataPosilku<=@1 ", pPodmiot, DbType.Int32, 32, pDataPosilku, DbType.DateTime, 10);
    } // static public void UsunPrognozyDoDaty(int pPodmiot, DateTime pDataPosilku)

    #endregion // Metody dodatkowe - specyficzne dla aplikacji Obiad
  }
}
