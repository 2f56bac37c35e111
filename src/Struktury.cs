/*
 * Builds and seeds the application's SQL Server schema through the shared Module1.db connection.
 * Each table is created only when AnalizaBazySql reports it missing, with one transaction per
 * script, and its foreign keys are then added from lists of KluczeObce entries. Tables are created
 * in dependency order, so each foreign key points at a table made earlier in the same run or left
 * from an earlier start. After the tables, ZalozTabele writes the rows that the stocktaking meal
 * type needs, then creates or replaces four inline table functions that report a day's issues and
 * per-person category grams. Errors are shown in a message box, and the run goes on with the next
 * step.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infra.Narzedzia;


namespace Obiadek43
  {
  /// <summary>
  /// Holds only static members besides an empty constructor, so callers use Struktury.ZalozTabele
  /// and Struktury.SprawdzWersjeDB directly and never keep an instance.
  /// </summary>
  internal class Struktury
    {
    /// <summary>
    /// Nothing is initialised here; the class has no fields.
    /// </summary>
    public Struktury()
      {
      }

    /// <summary>
    /// Returns true whenever WersjaDB.DajObiekt and the AnalizaBazySql constructor both return
    /// without throwing. An exception from either propagates to the caller instead of producing
    /// false.
    /// </summary>
    public static bool SprawdzWersjeDB()
      {
      // The object fetched here is not read again in this method, so only the side effects of
      // DajObiekt matter to the result.
      WersjaDB wersjaDB = WersjaDB.DajObiekt();

      // Built on the same Module1.db connection that ZalozTabele uses.
      AnalizaBazySql abSql = new AnalizaBazySql(Module1.db);

      // No branch in this method yields false.
      return true;
      }


    // tworzenie tabel
    public static void ZalozTabele()
      {
      // Reused for every table's script; it holds one T-SQL batch at a time, made of a create
      // table statement followed by the statement that adds its primary key.
      string zapytSql;
      // Shared list of KluczeObce entries handed to DodajFK. It is cleared before each foreign key
      // is described, so entries from the previous constraint are never carried into the next one.
      ArrayList lkf = new ArrayList();

      // Answers the existence checks and adds the foreign keys. Every check below goes through
      // this one object on Module1.db.
      AnalizaBazySql abSql = new AnalizaBazySql(Module1.db);

      // The check looks only at the table name. A table that already exists is left as it is, so
      // columns added to a script here never reach an existing database. Rerunning the method
      // creates only the missing tables.
      if(!abSql.CzyJestTabela("WersjaDB"))
        {
        // The primary key on Modul allows a single version row per module.
        zapytSql = @"            
                    create table WersjaDB(
                    Modul varchar(15) not null, 
                    Wersja int not null)

                    ALTER TABLE WersjaDB ADD CONSTRAINT WersjaDB_PK PRIMARY KEY CLUSTERED 
                    (Modul)
                ";

        // Same pattern for every table: open a transaction, run the script, then close with true;
        // on an exception, close with false and show the error.
        try
          {
          Module1.db.OtworzTransakcje();
          // The create statement and the primary key statement run as one batch inside the
          // transaction.
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);
          }
        catch(Exception err)
          {
          // Closing with false on the failure path; the method then carries on with the next
          // table, so tables whose foreign keys point at this one will fail in their turn.
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }

        // Seeds the version row with 0 only on the run that found the table missing. A later start
        // finds the table present and skips this row.
        WersjaDB wersjaDB = new WersjaDB(0);
        wersjaDB.Dopisz();
        }


      // Root table for most others: nearly every table keyed by Podmiot points here with cascade
      // actions. Podmiot is a plain int supplied by the caller, not an identity.
      if(!abSql.CzyJestTabela("Podmioty"))
        {
        zapytSql = @"            
                    create table Podmioty(
                    Podmiot int not null, 
                    IdVol varchar(12) not null,
                    Nazwa varchar(128) not null,
                    Adres varchar(512) not null,
                    HasloPodm varchar(128) not null,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Podmioty ADD CONSTRAINT Podmioty_PK PRIMARY KEY CLUSTERED 
                    (Podmiot)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Suppliers are keyed per entity, so the same IdDostawcy may appear under different Podmiot
      // values.
      if(!abSql.CzyJestTabela("Dostawcy"))
        {
        zapytSql = @"            
                    create table Dostawcy( 
                    Podmiot int not null,
                    IdDostawcy varchar(50) not null, 
                    Nazwa varchar(250) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Dostawcy ADD CONSTRAINT Dostawcy_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdDostawcy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // Created after the transaction is closed, so the table exists before DodajFK refers to
          // it.
          lkf.Clear();
          // Single-column key to Podmioty with cascade actions, the same shape used by the other
          // per-entity tables.
          lkf.Add(new KluczeObce("Podmioty_Dostawcy_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("Dostawcy",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Keyed by (Podmiot, IdDostawcy, FakturaZbiorcza), but no foreign key to Dostawcy is added,
      // only one to Podmioty. Amounts are decimal(16,2), so up to 14 integer digits and 2
      // decimals.
      if(!abSql.CzyJestTabela("FakturyZbiorcze"))
        {
        zapytSql = @"            
                    create table FakturyZbiorcze( 
                    Podmiot int not null,
                    IdDostawcy varchar(50) not null, 
                    FakturaZbiorcza varchar(50) not null, 
                    DataWystawienia datetime null, 
                    DataDostawy datetime null,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE FakturyZbiorcze ADD CONSTRAINT FakturyZbiorcze_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdDostawcy, FakturaZbiorcza)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_FakturyZbiorcze_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("FakturyZbiorcze",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // FakturaZbiorcza is nullable: an invoice outside any collective invoice stores null there.
      // Because SQL Server does not check a composite foreign key on a row where any of its
      // columns is null, such rows pass the FakturyZbiorcze key.
      if(!abSql.CzyJestTabela("Faktury"))
        {
        zapytSql = @"            
                    create table Faktury( 
                    Podmiot int not null,
                    IdDostawcy varchar(50) not null, 
                    Faktura varchar(50) not null, 
                    FakturaZbiorcza varchar(50) null, 
                    DokWZ bit not null,
                    DataWystawienia datetime null, 
                    DataDostawy datetime null,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Faktury ADD CONSTRAINT Faktury_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdDostawcy, Faktura)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // The two entries share one constraint name and list, in order, the columns of the
          // Dostawcy primary key, so they describe one composite key.
          lkf.Clear();
          lkf.Add(new KluczeObce("Dostawcy_Faktury_FK1","Dostawcy","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("Dostawcy_Faktury_FK1","Dostawcy","IdDostawcy","cascade","cascade"));
          abSql.DodajFK("Faktury",lkf);

          // Second composite key on the same table, built in a freshly cleared list. With no
          // action, a collective invoice that still has invoices pointing at it cannot be deleted.
          lkf.Clear();
          // The three columns follow the order of the FakturyZbiorcze primary key (Podmiot,
          // IdDostawcy, FakturaZbiorcza).
          lkf.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1","FakturyZbiorcze","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1","FakturyZbiorcze","IdDostawcy","no action","no action"));
          lkf.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1","FakturyZbiorcze","FakturaZbiorcza","no action","no action"));
          abSql.DodajFK("Faktury",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // IdKategorii is an identity starting at 1 and stepping by 1, combined with Podmiot in the
      // key. Norma decimal(6,2) holds up to 9999.99, and ProcentNormy decimal(3,2) holds up to
      // 9.99.
      if(!abSql.CzyJestTabela("Kategorie"))
        {
        zapytSql = @"            
                    create table Kategorie( 
                    Podmiot int not null, 
                    IdKategorii int identity(1,1) not null, 
                    Nazwa varchar(50) not null, 
                    Norma decimal(6,2) not null, 
                    ProcentNormy decimal(3,2) not null, 
                    Opis varchar(2048) not null, 
                    Nr int not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Kategorie ADD CONSTRAINT Kategorie_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdKategorii)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_Kategorie_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("Kategorie",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // CPV categories per entity, referenced by Produkty through (Podmiot, NrCPV).
      if(!abSql.CzyJestTabela("KategorieCPV"))
        {
        zapytSql = @"            
                    create table KategorieCPV( 
                    Podmiot int not null, 
                    NrCPV varchar(50) not null, 
                    Nazwa varchar(64) not null, 
                    Poziom smallint not null,
                    Opis varchar(255) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE KategorieCPV ADD CONSTRAINT KategorieCPV_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, NrCPV)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_KategorieCPV_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("KategorieCPV",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Has no Podmiot column, so norm groups are shared by every entity. Normy and GrupyPosilkow
      // both point here with no action, so a group still in use cannot be deleted.
      if(!abSql.CzyJestTabela("GrupyNorm"))
        {
        zapytSql = @"            
                    create table GrupyNorm( 
                    GrupaNorm varchar(80) not null,
                    NazwaGrupyNorm varchar(512) not null,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE GrupyNorm ADD CONSTRAINT GrupyNorm_PK PRIMARY KEY CLUSTERED 
                    (GrupaNorm)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Must come after GrupyNorm because of the foreign key added below. IdNormy is supplied by
      // the caller. The columns with default 0 let inserts that omit them still succeed.
      if(!abSql.CzyJestTabela("Normy"))
        {
        zapytSql = @"            
                    create table Normy( 
                    IdNormy int not null, 
                    OpisNormy varchar(128) not null,
                    GrupaNorm varchar(80) not null,
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null default 0, 
                    BialkaRosl decimal(9,3) not null default 0, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    A decimal(9,3) not null, 
                    B1 decimal(9,3) not null, 
                    B2 decimal(9,3) not null, 
                    C decimal(9,3) not null, 
                    Sol decimal(9,3) not null default 0, 
                    Blonnik decimal(9,3) not null default 0, 
                    TluszczeNasycone decimal(9,3) not null default 0, 
                    WeglowodanyCukry decimal(9,3) not null default 0, 
                    IdGrupyOsob int not null default 0, 
                    OdpTalerzowy decimal(7,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Normy ADD CONSTRAINT Normy_PK PRIMARY KEY CLUSTERED 
                    (IdNormy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("GrupyNorm_Normy_FK1","GrupyNorm","GrupaNorm","no action","no action"));
          abSql.DodajFK("Normy",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Key-value settings per entity: one Wartosc per (Podmiot, Symbol), up to 255 characters.
      if(!abSql.CzyJestTabela("Parametry"))
        {
        zapytSql = @"            
                    create table Parametry( 
                    Podmiot int not null, 
                    Symbol varchar(50) not null, 
                    Wartosc varchar(255) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Parametry ADD CONSTRAINT Parametry_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, Symbol)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_Parametry_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("Parametry",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // IdGrupy is not an identity; callers pick it. This is what lets the stocktaking block below
      // insert group 0 explicitly. ProcDziennegoSpoz decimal(6,2) defaults to 0.
      if(!abSql.CzyJestTabela("GrupyPosilkow"))
        {
        zapytSql = @"            
                    create table GrupyPosilkow( 
                    Podmiot int not null, 
                    IdGrupy int not null,
                    NazwaGrupy varchar(50) not null, 
                    GrupaNorm varchar(80) not null,
                    DomyslnaIloscDzieci int not null, 
                    DomyslnaIloscPersonelu int not null, 
                    DomyslnaIloscPozost int not null, 
                    DomyslnyRozklad varchar(80) not null, 
                    ProcDziennegoSpoz decimal(6,2) not null default 0,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE GrupyPosilkow ADD CONSTRAINT GrupyPosilkow_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdGrupy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // Two separate single-purpose lists: the cascade key to Podmioty and the no action key
          // to GrupyNorm.
          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_GrupyPosilkow_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("GrupyPosilkow",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("GrupyNorm_GrupyPosilkow_FK1","GrupyNorm","GrupaNorm","no action","no action"));
          abSql.DodajFK("GrupyPosilkow",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }


        // DefPosilkow has no existence check of its own. It is created only in the same run that
        // creates GrupyPosilkow, so it must not be moved outside this block without adding one.
        zapytSql = @"            
                    create table DefPosilkow( 
                    Podmiot int not null, 
                    Typ smallint not null,
                    NazwaPosilku varchar(50) not null, 
                    IdGrupy int not null,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE DefPosilkow ADD CONSTRAINT DefPosilkow_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, Typ)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // The meal types of a group are removed when the group is removed, through cascade on
          // both key columns.
          lkf.Clear();
          lkf.Add(new KluczeObce("GrupyPosilkow_DefPosilkow_FK1","GrupyPosilkow","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("GrupyPosilkow_DefPosilkow_FK1","GrupyPosilkow","IdGrupy","cascade","cascade"));
          abSql.DodajFK("DefPosilkow",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Key (Podmiot, DataPosilku, Typ) allows one row per meal type per day. The varchar(8000)
      // columns are the largest non-max varchar size.
      if(!abSql.CzyJestTabela("Posilki"))
        {
        zapytSql = @"            
                    create table Posilki( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IloscDzieci smallint not null, 
                    IloscPersonelu smallint not null, 
                    IloscPozost smallint not null, 
                    IloscStraconych smallint not null default 0, 
                    RozkladOsob varchar(8000) not null, 
                    Menu varchar(8000) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Posilki ADD CONSTRAINT Posilki_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_Posilki_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("Posilki",lkf);

          // No action on DefPosilkow: a meal type that has recorded meals cannot be deleted.
          lkf.Clear();
          lkf.Add(new KluczeObce("DefPosilkow_Posilki_FK1","DefPosilkow","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("DefPosilkow_Posilki_FK1","DefPosilkow","Typ","no action","no action"));
          abSql.DodajFK("Posilki",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // IdProduktu is an identity per table, paired with Podmiot in the key. NrCPV is nullable, so
      // products without a CPV category escape the composite key check, just as FakturaZbiorcza
      // does in Faktury.
      if(!abSql.CzyJestTabela("Produkty"))
        {
        zapytSql = @"            
                    create table Produkty( 
                    Podmiot int not null,
                    IdProduktu int identity(1,1) not null, 
                    Symbol varchar(50) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null default 0, 
                    BialkaRosl decimal(9,3) not null default 0, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Sol decimal(9,3) not null default 0, 
                    Blonnik decimal(9,3) not null  default 0, 
                    TluszczeNasycone decimal(9,3) not null default 0, 
                    WeglowodanyCukry decimal(9,3) not null default 0, 
                    Odpad decimal(7,2) not null, 
                    Jedn varchar(50) not null, 
                    Przelicz decimal(8,3) not null, 
                    Zlozony bit not null, 
                    NrCPV varchar(50) null, 
                    IdCPVWZZ varchar(11) not null,
                    CenaUmowna decimal(16,2) not null,
                    VATProcent smallint not null, 
                    VATNazwa varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Produkty ADD CONSTRAINT Produkty_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdProduktu)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // With cascade here but no action on Dostawy, PrzydzialKategorii and WydanieNext,
          // deleting a CPV category fails once any of its products has deliveries, category shares
          // or next-plan issues.
          lkf.Clear();
          lkf.Add(new KluczeObce("KategorieCPV_Produkty_FK1","KategorieCPV","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("KategorieCPV_Produkty_FK1","KategorieCPV","NrCPV","cascade","cascade"));
          abSql.DodajFK("Produkty",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Stands alone: no Podmiot column and no foreign keys, so its rows are shared across
      // entities. It has a single Bialka column instead of the split protein columns of Produkty.
      if(!abSql.CzyJestTabela("DefProdInstZywZyw"))
        {
        zapytSql = @"            
                    create table DefProdInstZywZyw( 
                    IdProduktu int identity(1,1) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    Bialka decimal(9,3) not null, 
                    Tluszcze decimal(9,3) not null, 
                    TluszczeNasycone decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    WeglowodanyCukry decimal(9,3) not null, 
                    Sol decimal(9,3) not null, 
                    Blonnik decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Odpad decimal(7,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE DefProdInstZywZyw ADD CONSTRAINT DefProdInstZywZyw_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Procent decimal(5,3) holds up to 99.999. The normyDnia query multiplies by it directly, so
      // the value is used as a fraction of the issued mass.
      if(!abSql.CzyJestTabela("PrzydzialKategorii"))
        {
        zapytSql = @"            
                    create table PrzydzialKategorii( 
                    Podmiot int not null, 
                    IdProduktu int not null, 
                    IdKategorii int not null, 
                    Procent decimal(5,3) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE PrzydzialKategorii ADD CONSTRAINT PrzydzialKategorii_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdProduktu, IdKategorii)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // Deleting a category removes its shares through cascade. Products are referenced with
          // no action, so a product with shares cannot be deleted until they are gone.
          lkf.Clear();
          lkf.Add(new KluczeObce("Kategorie_PrzydzialKategorii_FK1","Kategorie","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("Kategorie_PrzydzialKategorii_FK1","Kategorie","IdKategorii","cascade","cascade"));
          abSql.DodajFK("PrzydzialKategorii",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("Produkty_PrzydzialKategorii_FK1","Produkty","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("Produkty_PrzydzialKategorii_FK1","Produkty","IdProduktu","no action","no action"));
          abSql.DodajFK("PrzydzialKategorii",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Faktura is not null, so every delivery, stocktaking ones included, must match a row in
      // Faktury through the composite key below. IdDostawy is an identity, and it is the value
      // Wydanie points to.
      if(!abSql.CzyJestTabela("Dostawy"))
        {
        zapytSql = @"            
                    create table Dostawy( 
                    Podmiot int not null, 
                    IdDostawy int identity(1,1) not null,
                    IdProduktu int not null, 
                    IdDostawcy varchar(50) not null, 
                    DataDostawy datetime not null, 
                    Ilosc decimal(16,3) not null, 
                    CenaJedn decimal(16,2) not null, 
                    Inwentaryzacja bit not null, 
                    Faktura varchar(50) not null, 
                    LpFaktury int not null default 0,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    VATProcent smallint not null, 
                    VATNazwa varchar(50) not null, 
                    CzyEdytowane bit not null, 
                    DataEdycji datetime null, 
                    NrProtInwent varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Dostawy ADD CONSTRAINT Dostawy_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdDostawy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // Cascade from Faktury: deleting an invoice deletes its delivery lines. That delete is
          // refused if any of those deliveries is still referenced from Wydanie, whose key to
          // Dostawy uses no action.
          lkf.Clear();
          lkf.Add(new KluczeObce("Faktury_Dostawy_FK1","Faktury","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("Faktury_Dostawy_FK1","Faktury","IdDostawcy","cascade","cascade"));
          lkf.Add(new KluczeObce("Faktury_Dostawy_FK1","Faktury","Faktura","cascade","cascade"));
          abSql.DodajFK("Dostawy",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("Produkty_Dostawy_FK1","Produkty","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("Produkty_Dostawy_FK1","Produkty","IdProduktu","no action","no action"));
          abSql.DodajFK("Dostawy",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Key (Podmiot, DataPosilku, Typ, IdDostawy): one row per delivery per meal. A product drawn
      // from two deliveries gets two rows, which wydaniaDnia adds up by product.
      if(!abSql.CzyJestTabela("Wydanie"))
        {
        zapytSql = @"            
                    create table Wydanie( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IdDostawy int not null, 
                    Ilosc decimal(16,3) not null, 
                    ProcSpozycia decimal(6,3) not null, 
                    WartoscP decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Wydanie ADD CONSTRAINT Wydanie_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ, IdDostawy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          // No action toward Dostawy keeps deliveries that have been issued. Cascade from Posilki
          // below removes a meal's issues together with the meal.
          lkf.Clear();
          lkf.Add(new KluczeObce("Dostawy_Wydanie_FK1","Dostawy","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("Dostawy_Wydanie_FK1","Dostawy","IdDostawy","no action","no action"));
          abSql.DodajFK("Wydanie",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("Posilki_Wydanie_FK1","Posilki","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("Posilki_Wydanie_FK1","Posilki","DataPosilku","cascade","cascade"));
          lkf.Add(new KluczeObce("Posilki_Wydanie_FK1","Posilki","Typ","cascade","cascade"));
          abSql.DodajFK("Wydanie",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Framework agreements per entity, with nullable start and end dates. WartBrutto
      // decimal(16,2) holds up to 14 integer digits.
      if(!abSql.CzyJestTabela("UmowyRamowe"))
        {
        zapytSql = @"            
                    create table UmowyRamowe( 
                    Podmiot int not null,
                    IdUmowy varchar(25) not null,
                    NazwaSkr varchar(50) not null,
                    Opis varchar(250) not null,
                    WartBrutto decimal(16,2) not null,
                    DataOd datetime null,
                    DataDo datetime null, 
                    LiczbaDniZywienia smallint not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE UmowyRamowe ADD CONSTRAINT UmowyRamowe_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdUmowy)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_UmowyRamowe_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("UmowyRamowe",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Lists the IdCPVWZZ codes of an agreement, one row per code, and is removed with the
      // agreement through cascade.
      if(!abSql.CzyJestTabela("Umowy_CPVWZZ"))
        {
        zapytSql = @"            
                    create table Umowy_CPVWZZ( 
                    Podmiot int not null,
                    IdUmowy varchar(25) not null,
                    IdCPVWZZ varchar(11) not null,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Umowy_CPVWZZ ADD CONSTRAINT Umowy_CPVWZZ_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdUmowy, IdCPVWZZ)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("UmowyRamowe_Umowy_CPVWZZ_FK1","UmowyRamowe","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("UmowyRamowe_Umowy_CPVWZZ_FK1","UmowyRamowe","IdUmowy","cascade","cascade"));
          abSql.DodajFK("Umowy_CPVWZZ",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // One batch creates two tables, but only the first name is checked. XTrigger is therefore
      // created only in the same run as XWersjaDb, and a missing XTrigger alone is never rebuilt.
      if(!abSql.CzyJestTabela("XWersjaDB"))
        {
        zapytSql = @"            
                            create table XWersjaDb(
                                ModulDll varchar(10) not null,
                                Numer1 smallint not null,
                                Numer2 smallint not null,
                                Oper varchar(10) not null,
                                DataAktual datetime not null)

                            ALTER TABLE XWersjaDb ADD CONSTRAINT PK_XWersjaDb PRIMARY KEY CLUSTERED(ModulDll)

                            create table XTrigger( 
                                Tabela varchar(60) not null, 
                                TriggerInsert char(1) not null, 
                                TriggerDelete char(1) not null, 
                                TriggerUpdate char(1) not null)

                            ALTER TABLE XTrigger ADD CONSTRAINT PK_XTrigger PRIMARY KEY CLUSTERED (Tabela)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);

          // Runs in the same transaction as the two tables, so the seeded row is written only
          // together with them. The values fill the five columns in their declared order.
          zapytSql = "insert into XWersjaDB values('',99,99,'Obiadek',getdate())";
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Same shape and key as Posilki, without IloscStraconych. It has the same two foreign keys,
      // to Podmioty and to DefPosilkow.
      if(!abSql.CzyJestTabela("PosilkiNext"))
        {
        zapytSql = @"            
                    create table PosilkiNext( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IloscDzieci smallint not null, 
                    IloscPersonelu smallint not null, 
                    IloscPozost smallint not null, 
                    RozkladOsob varchar(8000) not null, 
                    Menu varchar(8000) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE PosilkiNext ADD CONSTRAINT PosilkiNext_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_PosilkiNext_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("PosilkiNext",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("DefPosilkow_PosilkiNext_FK1","DefPosilkow","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("DefPosilkow_PosilkiNext_FK1","DefPosilkow","Typ","no action","no action"));
          abSql.DodajFK("PosilkiNext",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Unlike Wydanie, it is keyed by IdProduktu rather than by a delivery. That is why
      // FunkcjaNormyPosilkowNaDzienNext joins PRODUKTY directly instead of going through DOSTAWY.
      if(!abSql.CzyJestTabela("WydanieNext"))
        {
        zapytSql = @"            
                    create table WydanieNext( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IdProduktu int not null, 
                    Ilosc decimal(16,3) not null, 
                    ProcSpozycia decimal(6,3) not null, 
                    WartoscP decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE WydanieNext ADD CONSTRAINT WydanieNext_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ, IdProduktu)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1","PosilkiNext","Podmiot","cascade","cascade"));
          lkf.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1","PosilkiNext","DataPosilku","cascade","cascade"));
          lkf.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1","PosilkiNext","Typ","cascade","cascade"));
          abSql.DodajFK("WydanieNext",lkf);

          lkf.Clear();
          lkf.Add(new KluczeObce("Produkty_WydanieNext_FK1","Produkty","Podmiot","no action","no action"));
          lkf.Add(new KluczeObce("Produkty_WydanieNext_FK1","Produkty","IdProduktu","no action","no action"));
          abSql.DodajFK("WydanieNext",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }


      // Key (Podmiot, RodzajPolaczenia, DataCzasOd), so two entries of one kind need different
      // start times.
      if(!abSql.CzyJestTabela("Serwis"))
        {
        zapytSql = @"            
                    create table Serwis( 
                    Podmiot int not null,
                    RodzajPolaczenia char(1) not null,
                    DataCzasOd datetime not null, 
                    Opis varchar(2000) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Serwis ADD CONSTRAINT Serwis_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, RodzajPolaczenia, DataCzasOd)
                ";
        try
          {
          Module1.db.OtworzTransakcje();
          Module1.db.PolBezW(zapytSql);
          Module1.db.ZamknijTransakcje(true);

          lkf.Clear();
          lkf.Add(new KluczeObce("Podmioty_Serwis_FK1","Podmioty","Podmiot","cascade","cascade"));
          abSql.DodajFK("Serwis",lkf);
          }
        catch(Exception err)
          {
          Module1.db.ZamknijTransakcje(false);
          MessageBox.Show(err.ToString());
          }
        }

      // Stocktaking shortages are issued to the meal type Module1.OZN_INWENT of meal group 0, which
      // the group lists leave out; the keys of Posilki and Wydanie need both rows, the group's key
      // needs the entity and a norm group.
      if(!DefPosilkow.CzyIstnieje(Module1.podmiot, Module1.OZN_INWENT))
        {
        // No transaction wraps these writes. Rows written before a failure stay, and the existence
        // checks let the next start skip them. The order Podmioty, GrupyNorm, GrupyPosilkow,
        // DefPosilkow follows the foreign keys created above.
        try
          {
          // Creates the entity row with empty texts only when Module1.podmiot has none yet.
          if(!Podmioty.CzyIstnieje(Module1.podmiot))
            new Podmioty(Module1.podmiot, "", "", "", "", "", DateTime.Now).Dopisz();
          if(!GrupyNorm.CzyIstnieje("INWENT"))
            new GrupyNorm("INWENT", "Inwentaryzacja", "", DateTime.Now).Dopisz();
          // Group 0 is tied to the INWENT norm group; the zeros are its default head counts and
          // its daily share.
          if(!GrupyPosilkow.CzyIstnieje(Module1.podmiot, 0))
            new GrupyPosilkow(Module1.podmiot, 0, "Inwentaryzacja", "INWENT", 0, 0, 0, "", 0, "", DateTime.Now).Dopisz();
          // Written unconditionally here, because the enclosing check has already found this meal
          // type missing.
          new DefPosilkow { podmiot = Module1.podmiot, typ = Module1.OZN_INWENT, nazwaPosilku = "Inwentaryzacja", idGrupy = 0, oper = "" }.Dopisz();
          }
        catch(Exception err)
          {
          // Any failure is only reported; the function creation below still runs.
          MessageBox.Show(err.ToString());
          }
        }

      // The day's issues per meal and product (read by ProcFun into "WydaniaPosilkow", with the
      // columns of Produkty.WydaniaPosilkowNext), and the grams per person of each food category
      // for a meal group (into "NormyKat": Nr holds IdKategorii, as Module1.WyliczNormyKategorii
      // reads it; the sum is that of Module1.VNormyKategorii). Meals are types above 0, so
      // stocktaking shortages are left out. Created again on every start, so they stay current.
      string wydaniaDnia = @"
                    select PRODUKTY.Nazwa as NazwaKlucz, WYDANIE.DataPosilku, WYDANIE.Typ, Sum(WYDANIE.Ilosc) as SIlosc,
                    PRODUKTY.Nazwa, Sum(WYDANIE.WartoscP) as Wartosc, PRODUKTY.Przelicz, PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc) as Masa,
                    PRODUKTY.IdProduktu, Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc) as Cena, PRODUKTY.Jedn,
                    PRODUKTY.Kalorie * PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc) as Kalorie, PRODUKTY.BialkaR, PRODUKTY.Tluszcze,
                    PRODUKTY.TluszczeNasycone, PRODUKTY.Weglowodany, PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik,
                    PRODUKTY.Ca, PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, PRODUKTY.WitB2, PRODUKTY.WitC,
                    PRODUKTY.Zlozony, coalesce(WYDANIE.ProcSpozycia, 0)*100 as ProcSpozycia
                    from WYDANIE
                    inner join DOSTAWY on DOSTAWY.Podmiot=WYDANIE.Podmiot and DOSTAWY.IdDostawy=WYDANIE.IdDostawy
                    inner join PRODUKTY on PRODUKTY.Podmiot=DOSTAWY.Podmiot and PRODUKTY.IdProduktu=DOSTAWY.IdProduktu
                    {0}
                    where WYDANIE.Podmiot=@Podmiot and WYDANIE.DataPosilku=@Data and WYDANIE.Typ>0 {1}
                    group by WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, PRODUKTY.IdProduktu, PRODUKTY.Jedn,
                    PRODUKTY.Kalorie, PRODUKTY.BialkaR, PRODUKTY.Tluszcze, PRODUKTY.TluszczeNasycone, PRODUKTY.Weglowodany,
                    PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik, PRODUKTY.Ca, PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg,
                    PRODUKTY.WitA, PRODUKTY.WitB1, PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia";
      // Grams per person for each category. Example: Ilosc 2, Przelicz 0.5, Procent 1 and
      // ProcSpozycia 1 for 20 children, 3 staff and 2 others give 2*1000*1*0.5*1/25 = 40. A meal
      // with a head count of 0 adds 0 instead of dividing by zero. Slot {2} adds the joins that
      // reach PRODUKTY.
      string normyDnia = @"
                    select KATEGORIE.IdKategorii as Nr,
                    Sum(CASE WHEN POS.IloscDzieci+POS.IloscPersonelu+POS.IloscPozost>0
                        THEN (WYD.Ilosc * 1000 * PRZYDZIALKATEGORII.Procent * PRODUKTY.Przelicz * WYD.ProcSpozycia) /
                            (POS.IloscDzieci + POS.IloscPersonelu + POS.IloscPozost) ELSE 0 END) as SIloscGramow
                    from {0} WYD
                    inner join {1} POS on POS.Podmiot=WYD.Podmiot and POS.DataPosilku=WYD.DataPosilku and POS.Typ=WYD.Typ
                    inner join DEFPOSILKOW on DEFPOSILKOW.Podmiot=POS.Podmiot and DEFPOSILKOW.Typ=POS.Typ
                    {2}
                    inner join PRZYDZIALKATEGORII on PRZYDZIALKATEGORII.Podmiot=PRODUKTY.Podmiot and PRZYDZIALKATEGORII.IdProduktu=PRODUKTY.IdProduktu
                    inner join KATEGORIE on KATEGORIE.Podmiot=PRZYDZIALKATEGORII.Podmiot and KATEGORIE.IdKategorii=PRZYDZIALKATEGORII.IdKategorii
                    where WYD.Podmiot=@Podmiot and WYD.DataPosilku=@Data and WYD.Typ>0 and DEFPOSILKOW.IdGrupy=@Grupa
                    group by KATEGORIE.IdKategorii";
      // Built with string.Format, so any literal brace added to either query text must be doubled,
      // or Format throws. Cena in wydaniaDnia is the average price: 3 units worth 6.00 plus 1
      // worth 2.40 give 8.40/4 = 2.10. ProcSpozycia is part of the grouping, so one product with
      // two different percentages yields two rows.
      string[] funkcje = {
        "create or alter function dbo.FunkcjaWydaniaPosilkowWszystkieNaDzien(@Podmiot int, @Data datetime) returns table as return ("
          + string.Format(wydaniaDnia, "", "") + ")",
        "create or alter function dbo.FunkcjaWydaniaPosilkowGrupaNaDzien(@Podmiot int, @Grupa int, @Data datetime) returns table as return ("
          + string.Format(wydaniaDnia, "inner join DEFPOSILKOW on DEFPOSILKOW.Podmiot=WYDANIE.Podmiot and DEFPOSILKOW.Typ=WYDANIE.Typ", "and DEFPOSILKOW.IdGrupy=@Grupa") + ")",
        "create or alter function dbo.FunkcjaNormyPosilkowNaDzien(@Podmiot int, @Data datetime, @Grupa int) returns table as return ("
          + string.Format(normyDnia, "WYDANIE", "POSILKI", "inner join DOSTAWY on DOSTAWY.Podmiot=WYD.Podmiot and DOSTAWY.IdDostawy=WYD.IdDostawy inner join PRODUKTY on PRODUKTY.Podmiot=DOSTAWY.Podmiot and PRODUKTY.IdProduktu=DOSTAWY.IdProduktu") + ")",
        "create or alter function dbo.FunkcjaNormyPosilkowNaDzienNext(@Podmiot int, @Data datetime, @Grupa int) returns table as return ("
          + string.Format(normyDnia, "WYDANIENEXT", "POSILKINEXT", "inner join PRODUKTY on PRODUKTY.Podmiot=WYD.Podmiot and PRODUKTY.IdProduktu=WYD.IdProduktu") + ")" };
      // Each statement runs on its own, outside any transaction, so one failing function does not
      // stop the others. Parameter order differs between the functions, so callers must follow
      // each declaration.
      foreach(string funkcja in funkcje)
        {
        try
          {
          // create or alter replaces an existing definition in place, so changes to the query
          // texts take effect on the next start.
          Module1.db.PolBezW(funkcja);
          }
        catch(Exception err)
          {
          // Only reported; the loop goes on to the next function.
          MessageBox.Show(err.ToString());
          }
        }
      }

    }
  }
