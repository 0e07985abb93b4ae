/*
 * Holds configuration as mutable public fields: connection strings, database names, paths, date
 * and number formats, timeouts and statement text. Every initialized string starts empty except
 * MyDB and Char_esp, so callers must fill the rest before use. The class itself neither reads nor
 * checks any of them.
 */
using System.Data;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;

namespace WSV001
{	
		public class E_VGlobales 
		{
       /// <summary>
       /// This is the only internal member and the only field without an initializer, so it is null
       /// rather than empty until set.
       /// </summary>
       internal string ConnectionString_MySql;

       public string MyDB = "odb";
		   public string dbase_driver           = "";
		   public string ConnectionString_01    = "";
		   public string ConnectionString_02    = "";
		   public string ConnectionString_PG_01 = "";
		   public string ConnectionString_PG_02 = "";

		   public string Maquina    = "";
		   public string Sistema    = "";
		   public string User       = "";
		   public string Password   = "";
		   public string Correo     = "";
		   public string PasswordCorreo = "";
       public string Host       = "";
       public string Path       = "";
       public string Path_Rp    = "";
       public string Path_QjmTemp = "";

		   public string Server       = "";
		   public string DBconection  = "";
		   public string DataBase     = "";
		   public string DataBase_Hist= "";
		   public string Compania   = "";
		   public string Fecha_graba = "";
		   public string fecha_lee = "";
		   public string Title = "";
		   public string TituloPantalla = "";
		   public string FormatIC = "";
		   public string FormatIN = "";
		   public string FormatDC = "";
		   public string FormatDN = "";
		   public string Usuario    = "";
		   public string UserDB     = "";
		   public string PasswordDB = "";
		   public string FileLocal  = "";
		   public string String_Temp_table = "";
		   public string String_Temp_index = "";
		   public string MonedaL            = "";
		   public string compania_descr     = "";
		   public string TipoConnection     = "";
		   /// <summary>
		   /// The three timeouts are plain ints, 15, 300 and 300. Nothing in this class states
		   /// their unit or applies them.
		   /// </summary>
		   public int ConnectionTimeout     = 15;
		   public int DBCommandTimeout      = 300;
		   public int CmdCommandTimeout     = 300;
		   public string TipoQuery          = "";
		   public string UProcAlmacenados   = "";
		   public string SInsert            = "";
		   public string SDuplicate         = "";
		   public string SLock= "";
		   public string SDeadLock          = "";

		   /// <summary>
		   /// Defaults to the System.Data level that permits dirty reads, so code that copies it
		   /// into a transaction inherits that behaviour.
		   /// </summary>
		   public IsolationLevel IsolationLevel = IsolationLevel.ReadUncommitted;
		   public int FDec = 14;		
		   public string Char_esp = "@%^$#|'";
		}	
}
