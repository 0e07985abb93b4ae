/*
 * Defines two date-time value types and part of WWS_DB, which holds connection strings, file paths
 * and constants, marks a seller's documents as confirmed inside one transaction, appends
 * timestamped lines to a log file and returns country, province and municipality rows as JSON.
 * Both database methods open their own OleDb connection from the static connection string and turn
 * most failures into a false result or a response code rather than an exception. Lee_Pais_Prov_Mun
 * runs three queries in a fixed order on one connection and command, and the later two reuse the
 * country filter of the first.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Newtonsoft.Json;



/// <summary>
/// Eight independent int fields with no constructor or check, so any combination can be stored,
/// including one that is not a real date.
/// </summary>
public struct E_DivFecha  // Struct que Contiene los Compomentes de Una Fecha
{
    public int Ano;
    public int Ano2d;
    public int Mes;
    public int Dia;
    public int Hora;
    public int Min;
    public int Seg;
    public int MSeg;
}

/// <summary>
/// The field order and 16-bit widths follow the Win32 SYSTEMTIME layout; structs default to
/// sequential layout, so reordering these fields would change that layout.
/// </summary>
public struct SystemTime
{
    public ushort Year;
    public ushort Month;
    public ushort DayOfWeek;
    public ushort Day;
    public ushort Hour;
    public ushort Minute;
    public ushort Second;
    public ushort Millisecond;
}

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Holds the SQL text most recently built by Lee_Pais_Prov_Mun; each query reassigns it
        /// before it is used.
        /// </summary>
        private string MySQL = "";
        //---------------------------------

        private string aa_ggrupo_3001g = "VM";

        /// <summary>
        /// Read once, when the class is first used; if this name is missing from configuration, the
        /// lookup returns null and that first use fails with a type-initialization error.
        /// </summary>
        private static string MyConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConnectionString"].ConnectionString;

        private static string MyConnectionString_02 = System.Configuration.ConfigurationManager.ConnectionStrings["MyConnectionString_02"].ConnectionString;

        public string MyCompania = "CA01";
        public string MyCompania_02 = "MA01";

        public static string MySistema = "CXC";
        public static string MyPATH = @"c:\sys_19N\";
        public static string MyWelratecTemp = @"c:\welratec_temp\";
        public static string MyPATH_Rp = @"c:\sys_19N\Reportes_19N";
        public static string MyPATH_LOG = @"c:\calvetia_welratec_log\F";
        /// <summary>
        /// Static initializers run in textual order, so MyPATH_LOG is already set here; moving this
        /// line above it would leave the log path null. GrabaFile opens this path as a file and
        /// appends to it.
        /// </summary>
        public static string tmp_path_L = WWS_DB.MyPATH_LOG;

        public static string MyTitle = "CALVETIA V19N";
        public static string MyTituloPantalla = "CALVETIA V19N";
        public string SInsert = "INSERT";
        public string SDuplicate = "DUPLICATE";
        public string SLock = "Transaction";
        public string SDeadLock = "DeadLock";
        public int MyTimeOut_Defect = 15;

        public static int MyFDec = 14;
        public static string aa_Char_esp = "@%^$#|'";

        private string aa_MyDB = "odb";

        //cuando se confirma una transferencia por parte del vendedor, este metodo se xecuta
        //para marcar los documentos de esa transferencia y guardarlos como que ya estan confirmados
        public bool Act_Status_Trans(string iVendedor, string Tipo_Tran)
        {
            string SQLq;
            try
            {
                // The using block closes the connection on every return path, including the early
                // returns below.
                using (System.Data.OleDb.OleDbConnection conexion = new System.Data.OleDb.OleDbConnection(WWS_DB.MyConnectionString))
                {
                    conexion.Open();

                    // Once a transaction is open on an OleDb connection, a command must be
                    // enlisted in it or it will not execute, so the Transaction assignment is
                    // required.
                    OleDbTransaction myTrans = conexion.BeginTransaction();
                    OleDbCommand oCommand = conexion.CreateCommand();
                    oCommand.Transaction = myTrans;
                    SQLq = "";
                    // Each type code picks one table and its seller column; any other code leaves
                    // the text empty, so execution fails and the inner catch logs, rolls back and
                    // returns false.
                    switch (Tipo_Tran)
                    {
                        case "CO":
                            SQLq = "update reg3201 set audito_3201 = 'X'  where vendedor_3201 = ? "; break;
                        case "OV":
                            SQLq = "update reg3203 set audito_3203 = 'X'  where vendedor_3203 = ? "; break;
                        case "DE":
                            SQLq = "update reg3013 set audito_3013 = 'X'  where vendedor_3013 = ? "; break;
                        case "RI":
                            SQLq = "update reg2009 set audito_2009 = 'X'  where vendedor_2009 = ? "; break;
                        case "CU":
                            SQLq = "update reg0605 set audito_0605 = 'X'  where vendedor_0605 = ? "; break;
                    }
                    try
                    {
                        oCommand.CommandText = SQLq;
                        // OleDb placeholders are positional and unnamed; a null seller is sent as
                        // DBNull, and because "= NULL" matches no rows, the zero-count branch
                        // below is taken.
                        oCommand.Parameters.AddWithValue("?", (object)iVendedor ?? DBNull.Value);
                        long sdata = oCommand.ExecuteNonQuery();
                        // Zero updated rows counts as failure: the transaction is rolled back, the
                        // table code and seller are logged, and false is returned.
                        if (sdata <= 0)
                        {
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (System.Exception w_ERROR_MySQL1)
                            {
                                WWS_DB.GrabaFile(WWS_DB.tmp_path_L, w_ERROR_MySQL1.Message.ToString());
                            }
                            WWS_DB.GrabaFile(WWS_DB.tmp_path_L, "no encontro Documento a Actualizar en:" + Tipo_Tran + "Para Vendedor: " + iVendedor);
                            return false;
                        }
                    }
                    catch (System.Exception w_ERROR_WWS)
                    {
                        WWS_DB.GrabaFile(WWS_DB.tmp_path_L, w_ERROR_WWS.Message.ToString());
                        try
                        {
                            myTrans.Rollback();
                        }
                        catch (System.Exception w_ERROR_MySQL)
                        {
                            WWS_DB.GrabaFile(WWS_DB.tmp_path_L, w_ERROR_MySQL.Message.ToString());
                            return false;
                        }
                        return false;
                    }
                    // Reached only when at least one row was marked, so the caller gets true only
                    // after a successful commit.
                    myTrans.Commit();
                    return true;
                }
            }
            catch (System.Exception w_ERROR_WWS)
            {
                // Catches failures outside the update itself, such as an unopenable connection or
                // a failed commit.
                WWS_DB.GrabaFile(WWS_DB.tmp_path_L, w_ERROR_WWS.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns true only when a line was actually written; blank input and any exception return
        /// false, so logging never throws to its callers.
        /// </summary>
        private static bool GrabaFile(string ii_Nombre, string ii_SLinea)  // Graba Linea en Ruta y Archivo indicado
        {
            try
            {
                // A null line throws here, and the catch below turns that into false.
                ii_SLinea = ii_SLinea.Trim();
                if (ii_SLinea == "")
                    return false;
                // Prefixes the local time without separators; a message logged at 14:05:09 becomes
                // "140509 message". No date is written.
                ii_SLinea = System.DateTime.Now.ToString("HHmmss") + " " + ii_SLinea;
                // Append mode creates the file if it does not exist and always writes at its end;
                // a missing directory makes this throw.
                using (System.IO.FileStream jj_Archivo = new System.IO.FileStream(ii_Nombre, System.IO.FileMode.Append))
                {
                    // ASCII encoding replaces each non-ASCII character, such as an accented
                    // letter, with '?'.
                    using (System.IO.StreamWriter jj_Escritor = new System.IO.StreamWriter(jj_Archivo, System.Text.Encoding.ASCII))
                    {
                        jj_Escritor.WriteLine(ii_SLinea);
                    }
                }
                return true;
            }
            catch (System.Exception w_ERROR_no)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the countries for the caller's company, then their provinces, then their
        /// municipalities, and returns one serialized E_Pais_Prov_Mun wrapped between "@" and "%".
        /// Response code "00" carries all three lists, "02" means no country rows (or a failed
        /// table clear) and "01" carries an exception message; both of these other cases send empty
        /// lists.
        /// </summary>
        public string Lee_Pais_Prov_Mun(E_Base ii_EBase, string ii_Entrada, System.DateTime ii_Fecha_Ini, System.DateTime ii_Fecha_Fin)
        {
            string jSonSalida = "";
            System.Data.DataTable dt01 = new System.Data.DataTable("DT01");
            System.Data.OleDb.OleDbConnection MyConn = new System.Data.OleDb.OleDbConnection(WWS_DB.MyConnectionString);
            // ii_Entrada and ii_EBase are dereferenced before the try block, so a null value for
            // either throws to the caller instead of producing an "01" response.
            string ile_Entrada = ii_Entrada.ToString().Trim();
            string jSonRetorno = "";
            //*******************************
            E_Pais_Prov_Mun a_Enviar_cab = new E_Pais_Prov_Mun();
            // This envelope, with empty lists, is used for every non-success reply; a_Enviar is
            // filled only on the success path.
            a_Enviar_cab.EBase = new E_Base();
            a_Enviar_cab.ERespuesta = new E_Respuesta();
            a_Enviar_cab.Lreg2012p = new List<E_reg2012p>();
            a_Enviar_cab.Lreg2012q = new List<E_reg2012q>();
            a_Enviar_cab.Lreg2012r = new List<E_reg2012r>();

            E_Pais_Prov_Mun a_Enviar = new E_Pais_Prov_Mun();
            a_Enviar.EBase = new E_Base();
            a_Enviar.ERespuesta = new E_Respuesta();
            a_Enviar.Lreg2012p = new List<E_reg2012p>();
            a_Enviar.Lreg2012q = new List<E_reg2012q>();
            a_Enviar.Lreg2012r = new List<E_reg2012r>();
            //********************************
            object tmp_Compania = ii_EBase.compania ?? "";
            // One shared FROM/WHERE fragment, so the province and municipality subqueries filter
            // on exactly the same company and country codes as the country query.
            string tmp_QWHE = " from reg2012p " + 
                              " where " +
                              " compania_2012p = ? and " +
                              " pais_2012p  in ('US', 'RD')";
            //----------------------------------
            try
            {
                MyConn.Open();
                // The fragment starts with " from", so prefixing "select *" yields a complete
                // statement.
                MySQL = "select * " + tmp_QWHE + " order by pais_2012p ";
                System.Data.OleDb.OleDbCommand SqlCmd = MyConn.CreateCommand();
                SqlCmd.CommandText = MySQL;
                SqlCmd.Parameters.AddWithValue("?", tmp_Compania);
                System.Data.OleDb.OleDbDataAdapter dbAdapter = new System.Data.OleDb.OleDbDataAdapter();
                dbAdapter.SelectCommand = SqlCmd;
                // The adapter builds the table's columns from the result set on this first fill.
                dbAdapter.Fill(dt01);
                long g_Reg = dt01.Rows.Count;
                // Provinces and municipalities are queried only when at least one country row
                // exists; otherwise the "02" reply is returned.
                if (g_Reg > 0)
                {                    
                    for (int jj = 0; jj < g_Reg; jj++)
                    {
                        E_reg2012p regtmp = new E_reg2012p();
                        regtmp.compania_2012p = dt01.Rows[jj]["compania_2012p"].ToString().Trim();
                        regtmp.pais_2012p = dt01.Rows[jj]["pais_2012p"].ToString().Trim();
                        regtmp.descr_2012p = dt01.Rows[jj]["descr_2012p"].ToString().Trim();
                        regtmp.moneda_2012p = dt01.Rows[jj]["moneda_2012p"].ToString().Trim();
                        regtmp.statu_2012p = dt01.Rows[jj]["statu_2012p"].ToString().Trim();
                        // These casts require non-null values of exactly these types; a DBNull or
                        // another numeric type throws, and the outer catch replies "01" with the
                        // message.
                        regtmp.meta_2012p = (int)dt01.Rows[jj]["meta_2012p"];
                        regtmp.latitud_2012p = (decimal)dt01.Rows[jj]["latitud_2012p"];
                        regtmp.longitud_2012p = (decimal)dt01.Rows[jj]["longitud_2012p"];
                        regtmp.altitud_2012p = (decimal)dt01.Rows[jj]["altitud_2012p"];
                        regtmp.poligono_2012p = dt01.Rows[jj]["poligono_2012p"].ToString().Trim();
                        regtmp.creado_por_2012p = dt01.Rows[jj]["creado_por_2012p"].ToString().Trim();
                        regtmp.fecha_cre_2012p = (DateTime)dt01.Rows[jj]["fecha_cre_2012p"];
                        regtmp.modifi_por_2012p = dt01.Rows[jj]["modifi_por_2012p"].ToString().Trim();
                        regtmp.fecha_mod_2012p = (DateTime)dt01.Rows[jj]["fecha_mod_2012p"];
                        a_Enviar.Lreg2012p.Add(regtmp); 
                    }
                    //*************************************      
                    MySQL = "select *  from reg2012q " +
                            " where " +
                            " compania_2012q = ? and " +
                            " pais_2012q in (select distinct pais_2012p " + tmp_QWHE + ")";
                    try
                    {
                        // Clear drops the rows but keeps the columns; the next fill adds the
                        // reg2012q columns beside them, and each loop reads only its own columns
                        // by name.
                        dt01.Clear();
                    }
                    catch (System.Exception ere)
                    {
                        a_Enviar_cab.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Cliente Modificado");
                        jSonRetorno = "@" + JsonConvert.SerializeObject(a_Enviar_cab) + "%";
                        return jSonRetorno;
                    }

                    SqlCmd.CommandText = MySQL;
                    // The command is reused, so the old parameter must go first; otherwise it
                    // would stay first and shift the positional values.
                    SqlCmd.Parameters.Clear();
                    SqlCmd.Parameters.AddWithValue("?", tmp_Compania);
                    // Two values are needed: the first fills the outer company placeholder and the
                    // second fills the one inside the repeated country fragment.
                    SqlCmd.Parameters.AddWithValue("?", tmp_Compania);
                    dbAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    dbAdapter.SelectCommand = SqlCmd;
                    dbAdapter.Fill(dt01);
                    g_Reg = dt01.Rows.Count;                    
                    for (int jj = 0; jj < g_Reg; jj++)
                    {
                        E_reg2012q regtmp = new E_reg2012q();
                        regtmp.compania_2012q = dt01.Rows[jj]["compania_2012q"].ToString().Trim();
                        regtmp.pais_2012q = dt01.Rows[jj]["pais_2012q"].ToString().Trim();
                        regtmp.provincia_2012q = dt01.Rows[jj]["provincia_2012q"].ToString().Trim();
                        regtmp.descr_2012q = dt01.Rows[jj]["descr_2012q"].ToString().Trim();                        
                        regtmp.statu_2012q = dt01.Rows[jj]["statu_2012q"].ToString().Trim();
                        regtmp.meta_2012q = (int)dt01.Rows[jj]["meta_2012q"];
                        regtmp.latitud_2012q = (decimal)dt01.Rows[jj]["latitud_2012q"];
                        regtmp.longitud_2012q = (decimal)dt01.Rows[jj]["longitud_2012q"];
                        regtmp.altitud_2012q = (decimal)dt01.Rows[jj]["altitud_2012q"];
                        regtmp.poligono_2012q = dt01.Rows[jj]["poligono_2012q"].ToString().Trim();
                        regtmp.prov_jce_2012q = dt01.Rows[jj]["prov_jce_2012q"].ToString().Trim();
                        regtmp.creado_por_2012q = dt01.Rows[jj]["creado_por_2012q"].ToString().Trim();
                        regtmp.fecha_cre_2012q = (DateTime)dt01.Rows[jj]["fecha_cre_2012q"];
                        regtmp.modifi_por_2012q = dt01.Rows[jj]["modifi_por_2012q"].ToString().Trim();
                        regtmp.fecha_mod_2012q = (DateTime)dt01.Rows[jj]["fecha_mod_2012q"];
                        a_Enviar.Lreg2012q.Add(regtmp);
                    }
                    //*************************************                                            
                    MySQL = "select *  from reg2012r " +
                            " where " +
                            " compania_2012r = ? and " +
                            " pais_2012r in (select distinct pais_2012p " + tmp_QWHE + ")";
                    try
                    {
                        dt01.Clear();
                    }
                    catch (System.Exception ere)
                    {
                    }

                    SqlCmd.CommandText = MySQL;
                    SqlCmd.Parameters.Clear();
                    SqlCmd.Parameters.AddWithValue("?", tmp_Compania);
                    // Same two positional values as for provinces, in the same order.
                    SqlCmd.Parameters.AddWithValue("?", tmp_Compania);
                    dbAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    dbAdapter.SelectCommand = SqlCmd;
                    dbAdapter.Fill(dt01);
                    g_Reg = dt01.Rows.Count;
                    for (int jj = 0; jj < g_Reg; jj++)
                    {
                        E_reg2012r regtmp = new E_reg2012r();
                        regtmp.compania_2012r = dt01.Rows[jj]["compania_2012r"].ToString().Trim();
                        regtmp.pais_2012r = dt01.Rows[jj]["pais_2012r"].ToString().Trim();
                        regtmp.provincia_2012r = dt01.Rows[jj]["provincia_2012r"].ToString().Trim();
                        regtmp.municipio_2012r = dt01.Rows[jj]["municipio_2012r"].ToString().Trim();
                        regtmp.descr_2012r = dt01.Rows[jj]["descr_2012r"].ToString().Trim();
                        regtmp.statu_2012r = dt01.Rows[jj]["statu_2012r"].ToString().Trim();
                        regtmp.meta_2012r = (int)dt01.Rows[jj]["meta_2012r"];
                        regtmp.latitud_2012r = (decimal)dt01.Rows[jj]["latitud_2012r"];
                        regtmp.longitud_2012r = (decimal)dt01.Rows[jj]["longitud_2012r"];
                        regtmp.altitud_2012r = (decimal)dt01.Rows[jj]["altitud_2012r"];
                        regtmp.poligono_2012r = dt01.Rows[jj]["poligono_2012r"].ToString().Trim();
                        regtmp.mun_jce_2012r = dt01.Rows[jj]["mun_jce_2012r"].ToString().Trim();
                        a_Enviar.Lreg2012r.Add(regtmp);
                        regtmp.creado_por_2012r = dt01.Rows[jj]["creado_por_2012r"].ToString().Trim();
                        regtmp.fecha_cre_2012r = (DateTime)dt01.Rows[jj]["fecha_cre_2012r"];
                        regtmp.modifi_por_2012r = dt01.Rows[jj]["modifi_por_2012r"].ToString().Trim();
                        regtmp.fecha_mod_2012r = (DateTime)dt01.Rows[jj]["fecha_mod_2012r"];
                    }
                    //*************************************
                    a_Enviar.ERespuesta = Pasa_Respuesta_P("00", "OK");
                    // Success reply: all three lists are serialized, then wrapped in "@" and "%"
                    // as in every other reply.
                    jSonRetorno = "@" + JsonConvert.SerializeObject(a_Enviar) + "%";
                    return jSonRetorno;
                }
                else
                {
                    // No country rows for this company in the listed codes.
                    a_Enviar_cab.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Cliente Modificado");
                    jSonRetorno = "@" + JsonConvert.SerializeObject(a_Enviar_cab) + "%";
                    return jSonRetorno;
                }
            }
            catch (System.Exception no)
            {
                // Any failure inside the try, including connection, query or cast errors, is
                // reported here with the exception text.
                a_Enviar_cab.ERespuesta = Pasa_Respuesta_P("01", no.Message);
                jSonRetorno = "@" + JsonConvert.SerializeObject(a_Enviar_cab) + "%";
                return jSonRetorno;
            }
            finally
            {
                // Runs after the return value is built, on every path; closing a connection that
                // never opened does not throw.
                MyConn.Close();
            }
        }
    }
}
