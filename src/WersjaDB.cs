/*
 * Keeps the Obiadek module's database version number in the WersjaDB table through Module1.db.
 * DajObiekt and CzyIstnieje read the row whose Modul is 'Obiadek', Dopisz inserts one with the
 * current wersja, and Usun removes it. The module name is a literal in the SQL, not taken from the
 * Modul field.
 */
using Infra;
using Infra.Bazy;
using System;
using System.Data;

namespace Obiadek43
{
    public class WersjaDB
    {
        public string Modul = "Obiadek";
        public int wersja = 0;

        public WersjaDB(int wersja)
        {
            this.wersja = wersja;
        }

        public WersjaDB()
        {
        }

        public static WersjaDB DajObiekt()
        {
            DataTable dt = Module1.db.PolDajDT_DA("select * from WersjaDB where Modul='Obiadek'");
            WersjaDB x = null;
            if (dt.Rows.Count > 0) x = DataRow2WersjaDB(dt.Rows[0]);
            return x;
        }

        public static bool CzyIstnieje()
        {
            int x = 0;
            x = Module1.db.PolDajInt("select count(*) from WersjaDB where Modul='Obiadek'");
            return x > 0;
        }

        public void Czysc()
        {
            // Deletes every row of WersjaDB for all modules, unlike Usun, which removes only the
            // Obiadek row.
            Module1.db.PolBezW("delete from WersjaDB");
        }

        public bool Dopisz()
        {
            // wersja is an int field but is sent typed as Int16.
            Module1.db.PolBezW("insert into WersjaDB(Modul, Wersja) values ('Obiadek', @0)", new object [] { wersja,  DbType.Int16, 16 });
            return true;
        }

        public bool Usun()
        {
            Module1.db.PolBezW("delete from WersjaDB where Modul='Obiadek'");
            return true;
        }

        /// <summary>
        /// A missing or non-numeric Wersja leaves wersja at 0, and a failed Modul read leaves
        /// "Obiadek".
        /// </summary>
        public static WersjaDB DataRow2WersjaDB(DataRow dr)
        {
            WersjaDB x = new WersjaDB();
            try { x.Modul = dr["Modul"].ToString(); } catch { }
            try { x.wersja = int.Parse( dr["Wersja"].ToString() ); } catch { }
            return x;
        }
    }
}
