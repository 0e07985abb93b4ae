/*
 * Reads configuration and master records for one company from a database through OLE DB and
 * returns them as a single JSON text wrapped between '@' and '%'. Lee_RG opens one connection and
 * runs a fixed sequence of SELECT statements, each limited to the company taken from the E_Base
 * argument. For most tables the statement also keeps only rows whose modification or record date
 * falls between the two date arguments. Every statement reuses the same command object and the
 * same DataTable, which is cleared before each fill, and each result row is copied field by field
 * into a typed entry appended to the matching list of an E_RG result. The reply carries "02" when
 * the first table yields no rows, "01" with the exception message when any step throws, and "00"
 * with the full result otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Security.Principal;

using Newtonsoft.Json;
namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Returns one of three replies, each the JSON of an E_RG wrapped as '@' + json + '%'. The
        /// company and user come from ii_EBase. ii_Fecha_Ini and ii_Fecha_Fin bound the date
        /// filters inclusively, since SQL BETWEEN includes both ends. When ii_Fecha_Ini is later
        /// than ii_Fecha_Fin, BETWEEN matches nothing, so the first query comes back empty and the
        /// call replies "02". Database errors do not escape the method: they come back as an "01"
        /// reply.
        /// </summary>
        public string Lee_RG(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            string sSalida = "";
            // One DataTable serves every query in turn. Before each later fill it loses its rows
            // but keeps the columns picked up from earlier queries, so the table grows wider as
            // the method goes on. The mapping loops read columns by name, so they still find the
            // current query's columns among the extra ones.
            DataTable odata = new DataTable("DT01");
            // The connection is created here but opened only inside the try block. The finally
            // block closes it on every exit path, including the early "02" return and the "01"
            // error reply.
            OleDbConnection connection = new OleDbConnection(MyConnectionString);
            //***************************************
            E_RG wresultado = new E_RG();
            // wresultado collects the rows for the success reply. Each list is assigned before any
            // query runs, so the loops below can Add to it directly. The serialized reply then
            // holds an array, possibly empty, for every list, even when a table has no matching
            // rows.
            wresultado.Lreg0105 = new List<E_reg0105>();
            wresultado.Lreg0107 = new List<E_reg0107>();
            wresultado.Lreg0109 = new List<E_reg0109>();
            wresultado.Lreg0131 = new List<E_reg0131>();
            wresultado.Lreg0131a = new List<E_reg0131a>();
            wresultado.Lreg0133 = new List<E_reg0133>();
            wresultado.Lreg0133a = new List<E_reg0133a>();
            wresultado.Lreg0033 = new List<E_reg0033>();
            wresultado.Lreg0175 = new List<E_reg0175>();
            wresultado.Lreg3097 = new List<E_reg3097>();
            wresultado.Lreg3097a = new List<E_reg3097a>();
            wresultado.Lreg0501 = new List<E_reg0501>();
            wresultado.Lreg0501a = new List<E_reg0501a>();
            wresultado.Lreg0502 = new List<E_reg0502>();
            wresultado.Lreg0503 = new List<E_reg0503>();
            wresultado.Lreg0503 = new List<E_reg0503>();
            wresultado.Lreg0503a = new List<E_reg0503a>();
            wresultado.Lreg0503b = new List<E_reg0503b>();
            wresultado.Lreg0504 = new List<E_reg0504>();
            wresultado.Lreg1061 = new List<E_reg1061>();
            wresultado.Lreg1061a = new List<E_reg1061a>();
            wresultado.Lreg0023 = new List<E_reg0023>();
            wresultado.Lreg0025 = new List<E_reg0025>();
            wresultado.Lreg0026 = new List<E_reg0026>();
            wresultado.Lreg0000 = new List<E_reg0000>();
            wresultado.Lreg0121 = new List<E_reg0121>();
            wresultado.Lreg4001 = new List<E_reg4001>();
            wresultado.Lreg0013_FP = new List<E_reg0013>();
            wresultado.Lreg0604 = new List<E_reg0604>();
            wresultado.Lreg2020p = new List<E_reg2020p>();
            wresultado.Lreg0606 = new List<E_reg0606>();
            //---------------------
            E_RG wsalida = new E_RG();
            // wsalida is a separately built result used only for the "02" and "01" replies. Its
            // lists are never filled, so those replies serialize with empty arrays. Anything
            // already added to wresultado before a failure is dropped rather than sent in part.
            wsalida.Lreg0105 = new List<E_reg0105>();
            wsalida.Lreg0107 = new List<E_reg0107>();
            wsalida.Lreg0109 = new List<E_reg0109>();
            wsalida.Lreg0131 = new List<E_reg0131>();
            wsalida.Lreg0131a = new List<E_reg0131a>();
            wsalida.Lreg0133 = new List<E_reg0133>();
            wsalida.Lreg0133a = new List<E_reg0133a>();
            wsalida.Lreg0033 = new List<E_reg0033>();
            wsalida.Lreg0175 = new List<E_reg0175>();
            wsalida.Lreg3097 = new List<E_reg3097>();
            wsalida.Lreg3097a = new List<E_reg3097a>();
            wsalida.Lreg0501 = new List<E_reg0501>();
            wsalida.Lreg0501a = new List<E_reg0501a>();
            wsalida.Lreg0502 = new List<E_reg0502>();
            wsalida.Lreg0503 = new List<E_reg0503>();
            wsalida.Lreg0503 = new List<E_reg0503>();
            wsalida.Lreg0503a = new List<E_reg0503a>();
            wsalida.Lreg0503b = new List<E_reg0503b>();
            wsalida.Lreg0504 = new List<E_reg0504>();
            wsalida.Lreg1061 = new List<E_reg1061>();
            wsalida.Lreg1061a = new List<E_reg1061a>();
            wsalida.Lreg0023 = new List<E_reg0023>();
            wsalida.Lreg0025 = new List<E_reg0025>();
            wsalida.Lreg0026 = new List<E_reg0026>();
            wsalida.Lreg0000 = new List<E_reg0000>();
            wsalida.Lreg0121 = new List<E_reg0121>();
            wsalida.Lreg4001 = new List<E_reg4001>();
            wsalida.Lreg0013_FP = new List<E_reg0013>();
            wsalida.Lreg0604 = new List<E_reg0604>();
            wsalida.Lreg2020p = new List<E_reg2020p>();
            wsalida.Lreg0606 = new List<E_reg0606>();
            //---------------------
            string wentrada = ii_Entrada.ToString().Trim();
            string wjson = "";
            // A null company or user is replaced by an empty string, so the queries still run and
            // match only rows whose column equals the empty string. Both are held as object
            // because AddWithValue takes an object and infers the OLE DB type from the runtime
            // value.
            object wcompania = ii_EBase.compania ?? "";
            object wusuario = ii_EBase.usuario ?? "";

            //*******************************
            string wqueryw1 = "";
            // The date bounds are written into the SQL text as quoted literals in the pattern
            // yyyy/MM/dd HH:mm:ss. InvariantCulture matters because '/' and ':' in a custom format
            // string are culture separators, and a culture using '.' or '-' would otherwise change
            // the literal. HH is a 24-hour clock, so 3:07:09 PM renders as 15:07:09. wqueryw1
            // holds only the from/where part; 'select *' and the ordering are added when the
            // statement is built below.
            wqueryw1 = "from reg0105  " +
                        "where compania_0105 = ? and  " +
                        "      usuario_0105 = ? and  " +
                        "      fecha_mod_0105 between " +
                        "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                        "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' ";


            // Everything that touches the database sits in this one try. The first exception from
            // any open, fill or column cast ends the whole read and returns an "01" reply, so a
            // single bad row in any table discards every table already read.
            try
            {
                // Open is the first call that can fail, for example on a bad connection string or
                // an unreachable server. Such a failure lands in the catch below like any query
                // error.
                connection.Open();
                // MySQL is a class member rather than a local, so after the call it is left
                // holding the last statement built. Each section below overwrites it before
                // copying it into CommandText.
                MySQL = "select * " + wqueryw1 + " order by usuario_0105 ";


                //----------------------

                OleDbCommand MyCommand3 = connection.CreateCommand();
                MyCommand3.CommandText = MySQL;
                // Clearing first drops any parameters left from a previous statement. The command
                // object is shared by every section, and a leftover parameter would shift the
                // positional binding.
                MyCommand3.Parameters.Clear();
                // OLE DB binds parameters by position, not by name: each '?' takes the next
                // parameter in the order added, and the '@compania' and '@usuario' names play no
                // part. Here the first '?' is compania_0105 and the second is usuario_0105, so
                // swapping these two calls would swap the filters.
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                MyCommand3.Parameters.AddWithValue("@usuario", wusuario);
                // The adapter runs SelectCommand during Fill. Because the connection is already
                // open, Fill leaves it open afterward instead of opening and closing it per call,
                // which lets every section run on the same connection.
                OleDbDataAdapter odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                // Fill appends the result rows to odata and, on this first fill, creates its
                // columns from the result set.
                odataAdapter3.Fill(odata);
                // wfilas is the row count of this fill only. It is recounted and reused as the
                // loop bound in every section.
                long wfilas = odata.Rows.Count;
                // Only this first table can end the call early. When the company and user have no
                // reg0105 rows in the range, the method replies "02" without querying anything
                // else. An empty result in any later section just leaves that list empty.
                if (wfilas <= 0)
                {
                    wsalida.respuesta = "02";
                    wsalida.descr_respu = "No Tiene Registro Generales";
                    // The early reply uses wsalida, so apart from respuesta and descr_respu every
                    // list in it is empty. The return still passes through finally, which closes
                    // the connection.
                    wjson = "@" + JsonConvert.SerializeObject(wsalida) + "%";
                    return wjson;
                }
                // Each row becomes one E_reg0105, appended in row order. Text columns go through
                // ToString and Trim, so a DBNull value becomes an empty string and padding from
                // fixed-width columns is removed. Date columns are cast directly, so a DBNull or
                // non-date value there throws InvalidCastException and the whole call replies
                // "01".
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0105 wdatos = new E_reg0105();
                    wdatos.compania_0105 = odata.Rows[i]["compania_0105"].ToString().Trim();
                    wdatos.sistema_0105 = odata.Rows[i]["sistema_0105"].ToString().Trim();
                    wdatos.usuario_0105 = odata.Rows[i]["usuario_0105"].ToString().Trim();
                    wdatos.nombre_0105 = odata.Rows[i]["nombre_0105"].ToString().Trim();
                    wdatos.tipo_0105 = odata.Rows[i]["tipo_0105"].ToString().Trim();
                    wdatos.clasifica_0105 = odata.Rows[i]["clasifica_0105"].ToString().Trim();
                    wdatos.grupo_0105 = odata.Rows[i]["grupo_0105"].ToString().Trim();
                    wdatos.empleado_0105 = odata.Rows[i]["empleado_0105"].ToString().Trim();
                    wdatos.statu_0105 = odata.Rows[i]["statu_0105"].ToString().Trim();
                    wdatos.t_periodo_trab_0105 = odata.Rows[i]["t_periodo_trab_0105"].ToString().Trim();
                    wdatos.fecha_ini_t_0105 = (DateTime)odata.Rows[i]["fecha_ini_t_0105"];
                    wdatos.fecha_fin_t_0105 = (DateTime)odata.Rows[i]["fecha_fin_t_0105"];
                    // The hora_* columns are read as trimmed text, not as times. Their format is
                    // whatever the provider returns when the value is turned into a string.
                    wdatos.hora_ini_t_0105 = odata.Rows[i]["hora_ini_t_0105"].ToString().Trim();
                    wdatos.hora_fin_t_0105 = odata.Rows[i]["hora_fin_t_0105"].ToString().Trim();
                    wdatos.fecha_ini_m_0105 = (DateTime)odata.Rows[i]["fecha_ini_m_0105"];
                    wdatos.fecha_fin_m_0105 = (DateTime)odata.Rows[i]["fecha_fin_m_0105"];
                    wdatos.hora_ini_m_0105 = odata.Rows[i]["hora_ini_m_0105"].ToString().Trim();
                    wdatos.hora_fin_m_0105 = odata.Rows[i]["hora_fin_m_0105"].ToString().Trim();
                    wdatos.password_0105 = odata.Rows[i]["password_0105"].ToString().Trim();
                    wdatos.t_conection_0105 = odata.Rows[i]["t_conection_0105"].ToString().Trim();
                    wdatos.maquina_0105 = odata.Rows[i]["maquina_0105"].ToString().Trim();
                    wdatos.creado_por_0105 = odata.Rows[i]["creado_por_0105"].ToString().Trim();
                    wdatos.fecha_cre_0105 = (DateTime)odata.Rows[i]["fecha_cre_0105"];
                    wdatos.modifi_por_0105 = odata.Rows[i]["modifi_por_0105"].ToString().Trim();
                    // fecha_mod_0105 is the column the range filtered on, so each entry's value
                    // here lies between the two bounds as the database compared them.
                    wdatos.fecha_mod_0105 = (DateTime)odata.Rows[i]["fecha_mod_0105"];
                    wresultado.Lreg0105.Add(wdatos);
                }
                //-----0107
                MySQL = "select * " +
                    " from reg0107  " +
                    "where compania_0107 = ? and  " +
                    "      usuario_0107 = ? and  " +
                    "      fecha_mod_0107 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Clear removes the previous query's rows but keeps its columns. The next Fill
                // then adds the new result's columns, because an adapter's MissingSchemaAction
                // defaults to Add. Without the clear, the new rows would follow the old ones. The
                // loop below starts at row 0, so it would read reg0105 rows whose reg0107 columns
                // are DBNull, and the first DateTime cast would throw.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                // The same command is pointed at the new text. Its connection is unchanged, so it
                // runs on the connection already open.
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                // There are two parameters again, in the order of the two '?' marks: company
                // first, then user.
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                MyCommand3.Parameters.AddWithValue("@usuario", wusuario);
                // A fresh adapter is made for each statement, but it wraps the same command
                // object. It therefore executes the CommandText and Parameters set just above.
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                // wfilas was recounted after this fill, so the loop covers exactly the reg0107
                // rows. An empty result skips the loop and leaves Lreg0107 empty without ending
                // the call.
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0107 wdatos = new E_reg0107();
                    wdatos.compania_0107 = odata.Rows[i]["compania_0107"].ToString().Trim();
                    wdatos.sistema_0107 = odata.Rows[i]["sistema_0107"].ToString().Trim();
                    wdatos.usuario_0107 = odata.Rows[i]["usuario_0107"].ToString().Trim();
                    wdatos.opcion_m_0107 = odata.Rows[i]["opcion_m_0107"].ToString().Trim();
                    wdatos.creado_por_0107 = odata.Rows[i]["creado_por_0107"].ToString().Trim();
                    wdatos.fecha_cre_0107 = (DateTime)odata.Rows[i]["fecha_cre_0107"];
                    wdatos.modifi_por_0107 = odata.Rows[i]["modifi_por_0107"].ToString().Trim();
                    wdatos.fecha_mod_0107 = (DateTime)odata.Rows[i]["fecha_mod_0107"];
                    wresultado.Lreg0107.Add(wdatos);
                }

                //-----0109
                MySQL = "select * " +
                    " from reg0109  " +
                    "where compania_0109 = ? and  " +
                    "      usuario_0109 = ? and  " +
                    "      fecha_mod_0109 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Like the reg0107 section, this one filters by both company and user. The
                // sections from reg0131 on filter by company and a date, or by company and status
                // for the last two.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                MyCommand3.Parameters.AddWithValue("@usuario", wusuario);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0109 wdatos = new E_reg0109();
                    wdatos.compania_0109 = odata.Rows[i]["compania_0109"].ToString().Trim();
                    wdatos.sistema_0109 = odata.Rows[i]["sistema_0109"].ToString().Trim();
                    wdatos.usuario_0109 = odata.Rows[i]["usuario_0109"].ToString().Trim();
                    wdatos.opcion_a_0109 = odata.Rows[i]["opcion_a_0109"].ToString().Trim();
                    wdatos.creado_por_0109 = odata.Rows[i]["creado_por_0109"].ToString().Trim();
                    wdatos.fecha_cre_0109 = (DateTime)odata.Rows[i]["fecha_cre_0109"];
                    wdatos.modifi_por_0109 = odata.Rows[i]["modifi_por_0109"].ToString().Trim();
                    wdatos.fecha_mod_0109 = (DateTime)odata.Rows[i]["fecha_mod_0109"];
                    wresultado.Lreg0109.Add(wdatos);
                }


                //---0131
                MySQL = "select * " +
                    " from reg0131  " +
                    "where compania_0131 = ? and  " +
                    "      fecha_mod_0131 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // The reg0131 statement just built filters by company and fecha_mod_0131 only, so
                // rows changed by any user of the company are included.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                // This statement has a single '?', the company, so only that parameter is added
                // and the user is left out.
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0131 wdatos = new E_reg0131();
                    wdatos.compania_0131 = odata.Rows[i]["compania_0131"].ToString().Trim();
                    wdatos.com_fis_0131 = odata.Rows[i]["com_fis_0131"].ToString().Trim();
                    wdatos.descr_0131 = odata.Rows[i]["descr_0131"].ToString().Trim();
                    wdatos.empleado_0131 = odata.Rows[i]["empleado_0131"].ToString().Trim();
                    wdatos.clasifica_0131 = odata.Rows[i]["clasifica_0131"].ToString().Trim();
                    wdatos.tipo_0131 = odata.Rows[i]["tipo_0131"].ToString().Trim();
                    wdatos.categoria_0131 = odata.Rows[i]["categoria_0131"].ToString().Trim();
                    wdatos.grupo_0131 = odata.Rows[i]["grupo_0131"].ToString().Trim();
                    wdatos.statu_0131 = odata.Rows[i]["statu_0131"].ToString().Trim();
                    // max_len_0131 must come back as a 32-bit integer and numero_0131 as a
                    // decimal. An unboxing cast needs the exact runtime type, so a column the
                    // provider returns as Int16, Int64 or Double would throw here even when its
                    // value fits.
                    wdatos.max_len_0131 = (int)odata.Rows[i]["max_len_0131"];
                    wdatos.numero_0131 = (decimal)odata.Rows[i]["numero_0131"];
                    wdatos.creado_por_0131 = odata.Rows[i]["creado_por_0131"].ToString().Trim();
                    wdatos.fecha_cre_0131 = (DateTime)odata.Rows[i]["fecha_cre_0131"];
                    wdatos.modifi_por_0131 = odata.Rows[i]["modifi_por_0131"].ToString().Trim();
                    wdatos.fecha_mod_0131 = (DateTime)odata.Rows[i]["fecha_mod_0131"];
                    wresultado.Lreg0131.Add(wdatos);
                }
                //---------0131a
                MySQL = "select reg0131a.* " +
                    " from reg0131a, reg0131  " +
                    "where compania_0131 = compania_0131a and  " +
                    "      com_fis_0131 = com_fis_0131a and  " +
                    "      compania_0131 = ? and  " +
                    "      fecha_mod_0131 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // The reg0131a statement joins reg0131a to reg0131 on company and com_fis and
                // applies the range to fecha_mod_0131. It returns the reg0131a rows that pair with
                // a reg0131 row in the same range used for Lreg0131, whatever the reg0131a rows'
                // own dates. A reg0131a row appears once for each reg0131 row it pairs with.
                // Selecting only reg0131a.* keeps the reg0131 columns out of odata.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0131a wdatos = new E_reg0131a();
                    wdatos.compania_0131a = odata.Rows[i]["compania_0131a"].ToString().Trim();
                    wdatos.com_fis_0131a = odata.Rows[i]["com_fis_0131a"].ToString().Trim();
                    // Each entry carries compania_0131a and com_fis_0131a, the pair the join used,
                    // which ties it to its entry in Lreg0131.
                    wdatos.secuencia_0131a = odata.Rows[i]["secuencia_0131a"].ToString().Trim();
                    wresultado.Lreg0131a.Add(wdatos);
                }


                //---0133
                MySQL = "select * " +
                    " from reg0133  " +
                    "where compania_0133 = ? and  " +
                    "      fecha_mod_0133 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0133 wdatos = new E_reg0133();
                    wdatos.compania_0133 = odata.Rows[i]["compania_0133"].ToString().Trim();
                    wdatos.n_autoriza_0133 = odata.Rows[i]["n_autoriza_0133"].ToString().Trim();
                    wdatos.descr_0133 = odata.Rows[i]["descr_0133"].ToString().Trim();
                    wdatos.empleado_0133 = odata.Rows[i]["empleado_0133"].ToString().Trim();
                    // fecha_0133 is a record date kept apart from the creation and modification
                    // stamps. Only fecha_mod_0133 takes part in the filter.
                    wdatos.fecha_0133 = (DateTime)odata.Rows[i]["fecha_0133"];
                    wdatos.statu_0133 = odata.Rows[i]["statu_0133"].ToString().Trim();
                    wdatos.creado_por_0133 = odata.Rows[i]["creado_por_0133"].ToString().Trim();
                    wdatos.fecha_cre_0133 = (DateTime)odata.Rows[i]["fecha_cre_0133"];
                    wdatos.modifi_por_0133 = odata.Rows[i]["modifi_por_0133"].ToString().Trim();
                    wdatos.fecha_mod_0133 = (DateTime)odata.Rows[i]["fecha_mod_0133"];
                    wresultado.Lreg0133.Add(wdatos);
                }
                //---------0133a
                MySQL = "select reg0133a.* " +
                    " from reg0133a, reg0133  " +
                    "where compania_0133 = compania_0133a and  " +
                    "      n_autoriza_0133 = n_autoriza_0133a and  " +
                    "      compania_0133 = ? and  " +
                    "      fecha_mod_0133 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // The reg0133a statement follows the same join pattern as reg0131a. Its rows are
                // chosen through reg0133, matched on company and n_autoriza, with the range
                // applied to fecha_mod_0133.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0133a wdatos = new E_reg0133a();
                    wdatos.compania_0133a = odata.Rows[i]["compania_0133a"].ToString().Trim();
                    wdatos.n_autoriza_0133a = odata.Rows[i]["n_autoriza_0133a"].ToString().Trim();
                    //---
                    wdatos.com_fis_0133a = odata.Rows[i]["com_fis_0133a"].ToString().Trim();
                    wdatos.fecha_ini_0133a = (DateTime)odata.Rows[i]["fecha_ini_0133a"];
                    wdatos.fecha_fin_0133a = (DateTime)odata.Rows[i]["fecha_fin_0133a"];
                    // numero_min_0133a and numero_max_0133a are read as decimals and copied as
                    // stored. Nothing here relates them to each other or to fecha_ini_0133a and
                    // fecha_fin_0133a.
                    wdatos.numero_min_0133a = (decimal)odata.Rows[i]["numero_min_0133a"];
                    wdatos.numero_max_0133a = (decimal)odata.Rows[i]["numero_max_0133a"];
                    wresultado.Lreg0133a.Add(wdatos);
                }
                //---0033
                MySQL = "select * " +
                    " from reg0033  " +
                    "where compania_0033 = ? and  " +
                    "      fecha_mod_0033 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg0033 rows carry their own fecha_ini_0033 and fecha_fin_0033, but the filter
                // uses only fecha_mod_0033. A row is therefore sent whenever it was modified in
                // the range, whatever period it covers.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0033 wdatos = new E_reg0033();
                    wdatos.compania_0033 = odata.Rows[i]["compania_0033"].ToString().Trim();
                    wdatos.fecha_ini_0033 = (DateTime)odata.Rows[i]["fecha_ini_0033"];
                    wdatos.fecha_fin_0033 = (DateTime)odata.Rows[i]["fecha_fin_0033"];
                    wdatos.statu_0033 = odata.Rows[i]["statu_0033"].ToString().Trim();
                    wdatos.comentario_0033 = odata.Rows[i]["comentario_0033"].ToString().Trim();
                    wdatos.moneda_0033 = odata.Rows[i]["moneda_0033"].ToString().Trim();
                    // valor_0033 is unboxed as a decimal and sits next to moneda_0033 as text. The
                    // amount is passed on unconverted.
                    wdatos.valor_0033 = (decimal)odata.Rows[i]["valor_0033"];
                    wdatos.creado_por_0033 = odata.Rows[i]["creado_por_0033"].ToString().Trim();
                    wdatos.fecha_cre_0033 = (DateTime)odata.Rows[i]["fecha_cre_0033"];
                    wdatos.modifi_por_0033 = odata.Rows[i]["modifi_por_0033"].ToString().Trim();
                    wdatos.fecha_mod_0033 = (DateTime)odata.Rows[i]["fecha_mod_0033"];
                    wresultado.Lreg0033.Add(wdatos);
                }
                //---0175
                MySQL = "select * " +
                    " from reg0175  " +
                    "where compania_0175 = ? and  " +
                    "      fecha_mod_0175 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0175 wdatos = new E_reg0175();
                    wdatos.compania_0175 = odata.Rows[i]["compania_0175"].ToString().Trim();
                    // Every reg0175 field except the two audit dates is read as trimmed text,
                    // including re_inicia_0175 and re_usa_casos_0175. These fields cannot throw on
                    // a NULL value; they just come out empty.
                    wdatos.sec_sal_0175 = odata.Rows[i]["sec_sal_0175"].ToString().Trim();
                    wdatos.sec_cas_0175 = odata.Rows[i]["sec_cas_0175"].ToString().Trim();
                    wdatos.statu_0175 = odata.Rows[i]["statu_0175"].ToString().Trim();
                    wdatos.usa_por_0175 = odata.Rows[i]["usa_por_0175"].ToString().Trim();
                    wdatos.re_inicia_0175 = odata.Rows[i]["re_inicia_0175"].ToString().Trim();
                    wdatos.re_usa_casos_0175 = odata.Rows[i]["re_usa_casos_0175"].ToString().Trim();
                    wdatos.comentario_0175 = odata.Rows[i]["comentario_0175"].ToString().Trim();
                    wdatos.creado_por_0175 = odata.Rows[i]["creado_por_0175"].ToString().Trim();
                    wdatos.fecha_cre_0175 = (DateTime)odata.Rows[i]["fecha_cre_0175"];
                    wdatos.modifi_por_0175 = odata.Rows[i]["modifi_por_0175"].ToString().Trim();
                    wdatos.fecha_mod_0175 = (DateTime)odata.Rows[i]["fecha_mod_0175"];
                    wresultado.Lreg0175.Add(wdatos);
                }

                //---3097
                MySQL = "select * " +
                    " from reg3097  " +
                    "where compania_3097 = ? and  " +
                    "      fecha_mod_3097 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg3097 wdatos = new E_reg3097();
                    wdatos.compania_3097 = odata.Rows[i]["compania_3097"].ToString().Trim();
                    // sec_pri_3097, together with the company, is the pair the reg3097a statement
                    // below joins on.
                    wdatos.sec_pri_3097 = odata.Rows[i]["sec_pri_3097"].ToString().Trim();
                    wdatos.descr_3097 = odata.Rows[i]["descr_3097"].ToString().Trim();
                    wdatos.statu_3097 = odata.Rows[i]["statu_3097"].ToString().Trim();
                    wdatos.creado_por_3097 = odata.Rows[i]["creado_por_3097"].ToString().Trim();
                    wdatos.fecha_cre_3097 = (DateTime)odata.Rows[i]["fecha_cre_3097"];
                    wdatos.modifi_por_3097 = odata.Rows[i]["modifi_por_3097"].ToString().Trim();
                    wdatos.fecha_mod_3097 = (DateTime)odata.Rows[i]["fecha_mod_3097"];
                    wresultado.Lreg3097.Add(wdatos);
                }
                //---------3097a
                MySQL = "select reg3097a.* " +
                    " from reg3097a, reg3097  " +
                    "where compania_3097 = compania_3097a and  " +
                    "      sec_pri_3097 = sec_pri_3097a and  " +
                    "      compania_3097 = ? and  " +
                    "      fecha_mod_3097 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg3097a rows are picked through reg3097 on company and sec_pri, with the range
                // applied to fecha_mod_3097. They therefore follow the Lreg3097 selection above
                // rather than any date of their own.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg3097a wdatos = new E_reg3097a();
                    wdatos.compania_3097a = odata.Rows[i]["compania_3097a"].ToString().Trim();
                    wdatos.sec_pri_3097a = odata.Rows[i]["sec_pri_3097a"].ToString().Trim();
                    wdatos.sec_sec_3097a = odata.Rows[i]["sec_sec_3097a"].ToString().Trim();
                    // cantidad_3097a and numero_3097a are unboxed as int and the two valor columns
                    // as decimal. A NULL in any of them throws and turns the whole reply into
                    // "01".
                    wdatos.cantidad_3097a = (int)odata.Rows[i]["cantidad_3097a"];
                    wdatos.valor_ini_3097a = (decimal)odata.Rows[i]["valor_ini_3097a"];
                    wdatos.valor_fin_3097a = (decimal)odata.Rows[i]["valor_fin_3097a"];
                    wdatos.numero_3097a = (int)odata.Rows[i]["numero_3097a"];
                    wresultado.Lreg3097a.Add(wdatos);
                }
                //---0501
                MySQL = "select * " +
                    " from reg0501  " +
                    "where compania_0501 = ? and  " +
                    "      fecha_mod_0501 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0501 wdatos = new E_reg0501();
                    wdatos.compania_0501 = odata.Rows[i]["compania_0501"].ToString().Trim();
                    wdatos.tipo_msg_0501 = odata.Rows[i]["tipo_msg_0501"].ToString().Trim();
                    wdatos.descr_0501 = odata.Rows[i]["descr_0501"].ToString().Trim();
                    wdatos.prioridad_0501 = odata.Rows[i]["prioridad_0501"].ToString().Trim();
                    wdatos.grupo_msg_0501 = odata.Rows[i]["grupo_msg_0501"].ToString().Trim();
                    wdatos.creado_por_0501 = odata.Rows[i]["creado_por_0501"].ToString().Trim();
                    wdatos.fecha_cre_0501 = (DateTime)odata.Rows[i]["fecha_cre_0501"];
                    wdatos.modifi_por_0501 = odata.Rows[i]["modifi_por_0501"].ToString().Trim();
                    wdatos.fecha_mod_0501 = (DateTime)odata.Rows[i]["fecha_mod_0501"];
                    wresultado.Lreg0501.Add(wdatos);
                }
                //---0502
                MySQL = "select * " +
                    " from reg0502  " +
                    "where compania_0502 = ? and  " +
                    "      fecha_mod_0502 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg0502 is read on its own and is not joined to reg0501, although both carry a
                // grupo_msg column. A reg0502 row is sent only when that row itself was modified
                // in the range.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0502 wdatos = new E_reg0502();
                    wdatos.compania_0502 = odata.Rows[i]["compania_0502"].ToString().Trim();
                    wdatos.grupo_msg_0502 = odata.Rows[i]["grupo_msg_0502"].ToString().Trim();
                    wdatos.descr_0502 = odata.Rows[i]["descr_0502"].ToString().Trim();
                    wdatos.prioridad_0502 = odata.Rows[i]["prioridad_0502"].ToString().Trim();
                    wdatos.creado_por_0502 = odata.Rows[i]["creado_por_0502"].ToString().Trim();
                    wdatos.fecha_cre_0502 = (DateTime)odata.Rows[i]["fecha_cre_0502"];
                    wdatos.modifi_por_0502 = odata.Rows[i]["modifi_por_0502"].ToString().Trim();
                    wdatos.fecha_mod_0502 = (DateTime)odata.Rows[i]["fecha_mod_0502"];
                    wresultado.Lreg0502.Add(wdatos);
                }

                //---0501a
                MySQL = "select * " +
                    " from reg0501a  " +
                    "where compania_0501a = ? and  " +
                    "      fecha_mod_0501a between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg0501a is filtered by company and its own fecha_mod_0501a only. It returns
                // entries for every user of the company, each tagged with usuario_0501a.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0501a wdatos = new E_reg0501a();
                    wdatos.compania_0501a = odata.Rows[i]["compania_0501a"].ToString().Trim();
                    wdatos.sistema_0501a = odata.Rows[i]["sistema_0501a"].ToString().Trim();
                    wdatos.usuario_0501a = odata.Rows[i]["usuario_0501a"].ToString().Trim();
                    wdatos.tipo_msg_0501a = odata.Rows[i]["tipo_msg_0501a"].ToString().Trim();
                    wdatos.modifi_por_0501a = odata.Rows[i]["modifi_por_0501a"].ToString().Trim();
                    // fecha_mod_0501a is the only date read for these entries and the one the
                    // range applied to.
                    wdatos.fecha_mod_0501a = (DateTime)odata.Rows[i]["fecha_mod_0501a"];
                    //---
                    wresultado.Lreg0501a.Add(wdatos);
                }


                //---0503
                MySQL = "select * " +
                    " from reg0503  " +
                    "where compania_0503 = ? and  " +
                    "      fecha_mod_0503 between " +
                    "      '" + DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0503 wdatos = new E_reg0503();
                    wdatos.compania_0503 = odata.Rows[i]["compania_0503"].ToString().Trim();
                    wdatos.fecha_0503 = (DateTime)odata.Rows[i]["fecha_0503"];
                    wdatos.usuario_0503 = odata.Rows[i]["usuario_0503"].ToString().Trim();
                    wdatos.tipo_msg_0503 = odata.Rows[i]["tipo_msg_0503"].ToString().Trim();
                    wdatos.dirigido_a_0503 = odata.Rows[i]["dirigido_a_0503"].ToString().Trim();
                    wdatos.descr_0503 = odata.Rows[i]["descr_0503"].ToString().Trim();
                    wdatos.creado_por_0503 = odata.Rows[i]["creado_por_0503"].ToString().Trim();
                    wdatos.fecha_cre_0503 = (DateTime)odata.Rows[i]["fecha_cre_0503"];
                    wdatos.modifi_por_0503 = odata.Rows[i]["modifi_por_0503"].ToString().Trim();
                    wdatos.fecha_mod_0503 = (DateTime)odata.Rows[i]["fecha_mod_0503"];
                    wresultado.Lreg0503.Add(wdatos);
                }
                //---0503a
                MySQL = "select * " +
                    " from reg0503a  " +
                    "where compania_0503a = ? and  " +
                    "      fecha_0503a between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg0503a is filtered on fecha_0503a rather than on a modification stamp. This
                // mapping reads no creado_por or modifi_por columns from it.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0503a wdatos = new E_reg0503a();
                    wdatos.compania_0503a = odata.Rows[i]["compania_0503a"].ToString().Trim();
                    wdatos.usuario_0503a = odata.Rows[i]["usuario_0503a"].ToString().Trim();
                    // fecha_0503a, the filter column, is read back, so each entry shows the date
                    // that placed it in the range.
                    wdatos.fecha_0503a = (DateTime)odata.Rows[i]["fecha_0503a"];
                    wdatos.tipo_msg_0503a = odata.Rows[i]["tipo_msg_0503a"].ToString().Trim();
                    wdatos.descr_0503a = odata.Rows[i]["descr_0503a"].ToString().Trim();
                    //---
                    wresultado.Lreg0503a.Add(wdatos);
                }
                //---1061
                MySQL = "select * " +
                    " from reg1061  " +
                    "where compania_1061 = ? and  " +
                    "      fecha_1061 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg1061 is filtered on its own record date, fecha_1061, not on fecha_mod_1061.
                // The same bounds drive the reg1061a join below, so both lists cover the same
                // reg1061 records.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg1061 wdatos = new E_reg1061();
                    wdatos.compania_1061 = odata.Rows[i]["compania_1061"].ToString().Trim();
                    wdatos.sec_rvm_1061 = odata.Rows[i]["sec_rvm_1061"].ToString().Trim();
                    wdatos.doc_rvm_1061 = odata.Rows[i]["doc_rvm_1061"].ToString().Trim();
                    wdatos.fecha_1061 = (DateTime)odata.Rows[i]["fecha_1061"];
                    wdatos.tipo_doc_1061 = odata.Rows[i]["tipo_doc_1061"].ToString().Trim();
                    wdatos.sec_rvm_ante_1061 = odata.Rows[i]["sec_rvm_ante_1061"].ToString().Trim();
                    wdatos.doc_rvm_ante_1061 = odata.Rows[i]["doc_rvm_ante_1061"].ToString().Trim();
                    // fecha_ante_1061 is cast like the other dates, so every reg1061 row in the
                    // range must have it filled or the read throws.
                    wdatos.fecha_ante_1061 = (DateTime)odata.Rows[i]["fecha_ante_1061"];
                    wdatos.empleado_1061 = odata.Rows[i]["empleado_1061"].ToString().Trim();
                    wdatos.statu_1061 = odata.Rows[i]["statu_1061"].ToString().Trim();
                    wdatos.encadenado_1061 = odata.Rows[i]["encadenado_1061"].ToString().Trim();
                    wdatos.paso_cnt_1061 = odata.Rows[i]["paso_cnt_1061"].ToString().Trim();
                    wdatos.audito_1061 = odata.Rows[i]["audito_1061"].ToString().Trim();
                    wdatos.impreso_1061 = odata.Rows[i]["impreso_1061"].ToString().Trim();
                    wdatos.com_fis_1061 = odata.Rows[i]["com_fis_1061"].ToString().Trim();
                    wdatos.moneda_1061 = odata.Rows[i]["moneda_1061"].ToString().Trim();
                    // tasa_1061 and the three valor columns are unboxed as decimal, so a provider
                    // returning them as Double would throw. The code does no arithmetic with them
                    // and passes them through as stored.
                    wdatos.tasa_1061 = (decimal)odata.Rows[i]["tasa_1061"];
                    wdatos.valor_p_1061 = (decimal)odata.Rows[i]["valor_p_1061"];
                    wdatos.valor_n_1061 = (decimal)odata.Rows[i]["valor_n_1061"];
                    wdatos.valor_r_1061 = (decimal)odata.Rows[i]["valor_r_1061"];
                    wdatos.creado_por_1061 = odata.Rows[i]["creado_por_1061"].ToString().Trim();
                    wdatos.fecha_cre_1061 = (DateTime)odata.Rows[i]["fecha_cre_1061"];
                    wdatos.modifi_por_1061 = odata.Rows[i]["modifi_por_1061"].ToString().Trim();
                    wdatos.fecha_mod_1061 = (DateTime)odata.Rows[i]["fecha_mod_1061"];
                    wresultado.Lreg1061.Add(wdatos);
                }
                //---1061a
                MySQL = "select reg1061a.* " +
                    " from reg1061a, reg1061  " +
                    "where compania_1061 = compania_1061a and  " +
                    "      sec_rvm_1061 = sec_rvm_1061a and  " +
                    "      doc_rvm_1061 = doc_rvm_1061a and  " +
                    "      compania_1061 = ? and  " +
                    "      fecha_1061 between ? and ?";
                // The reg1061a statement joins reg1061a to reg1061 on company, sec_rvm and
                // doc_rvm, with the range applied to fecha_1061. Here the bounds travel as
                // parameters instead of literals. The three '?' marks take company, start and end
                // in that order, so the AddWithValue calls below must stay in this sequence.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                // The dates are still passed as yyyy/MM/dd HH:mm:ss strings, so the provider
                // compares fecha_1061 with text, as it does with the literal form. A start at
                // midnight formats as 00:00:00, which keeps the whole first day in the range.
                MyCommand3.Parameters.AddWithValue("@fecha_ini", ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                MyCommand3.Parameters.AddWithValue("@fecha_fin", ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg1061a wdatos = new E_reg1061a();
                    wdatos.compania_1061a = odata.Rows[i]["compania_1061a"].ToString().Trim();
                    wdatos.sec_rvm_1061a = odata.Rows[i]["sec_rvm_1061a"].ToString().Trim();
                    wdatos.doc_rvm_1061a = odata.Rows[i]["doc_rvm_1061a"].ToString().Trim();
                    wdatos.sec_deb_1061a = odata.Rows[i]["sec_deb_1061a"].ToString().Trim();
                    wdatos.doc_deb_1061a = odata.Rows[i]["doc_deb_1061a"].ToString().Trim();
                    // dif_tasa_1061a and valor_1061a are decimals copied as stored. sec_deb_1061a
                    // and doc_deb_1061a stay text.
                    wdatos.dif_tasa_1061a = (decimal)odata.Rows[i]["dif_tasa_1061a"];
                    wdatos.valor_1061a = (decimal)odata.Rows[i]["valor_1061a"];
                    wresultado.Lreg1061a.Add(wdatos);
                }
                //---0023
                MySQL = "select * " +
                    " from reg0023  " +
                    "where compania_0023 = ? and  " +
                    "      fecha_mod_0023 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0023 wdatos = new E_reg0023();
                    wdatos.compania_0023 = odata.Rows[i]["compania_0023"].ToString().Trim();
                    wdatos.moneda_0023 = odata.Rows[i]["moneda_0023"].ToString().Trim();
                    wdatos.descr_0023 = odata.Rows[i]["descr_0023"].ToString().Trim();
                    wdatos.statu_0023 = odata.Rows[i]["statu_0023"].ToString().Trim();
                    // v_adici_venta, v_adici_compra, v_adici_liquida and v_adici_cobro are each
                    // unboxed as decimal and copied with no rounding or conversion.
                    wdatos.v_adici_venta_0023 = (decimal)odata.Rows[i]["v_adici_venta_0023"];
                    wdatos.v_adici_compra_0023 = (decimal)odata.Rows[i]["v_adici_compra_0023"];
                    wdatos.v_adici_liquida_0023 = (decimal)odata.Rows[i]["v_adici_liquida_0023"];
                    wdatos.v_adici_cobro_0023 = (decimal)odata.Rows[i]["v_adici_cobro_0023"];
                    wdatos.creado_por_0023 = odata.Rows[i]["creado_por_0023"].ToString().Trim();
                    wdatos.fecha_cre_0023 = (DateTime)odata.Rows[i]["fecha_cre_0023"];
                    wdatos.modifi_por_0023 = odata.Rows[i]["modifi_por_0023"].ToString().Trim();
                    wdatos.fecha_mod_0023 = (DateTime)odata.Rows[i]["fecha_mod_0023"];
                    wresultado.Lreg0023.Add(wdatos);
                }
                //---0025
                MySQL = "select * " +
                    " from reg0025  " +
                    "where compania_0025 = ? and  " +
                    "      fecha_mod_0025 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg0025 and reg0026 are mapped with the same field layout. reg0025 is filtered
                // on fecha_mod_0025, while reg0026 below is filtered on its record date
                // fecha_0026.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0025 wdatos = new E_reg0025();
                    wdatos.compania_0025 = odata.Rows[i]["compania_0025"].ToString().Trim();
                    wdatos.moneda_l_0025 = odata.Rows[i]["moneda_l_0025"].ToString().Trim();
                    wdatos.fecha_0025 = (DateTime)odata.Rows[i]["fecha_0025"];
                    wdatos.empleado_0025 = odata.Rows[i]["empleado_0025"].ToString().Trim();
                    wdatos.moneda_i_0025 = odata.Rows[i]["moneda_i_0025"].ToString().Trim();
                    wdatos.tasa_0025 = (decimal)odata.Rows[i]["tasa_0025"];
                    wdatos.creado_por_0025 = odata.Rows[i]["creado_por_0025"].ToString().Trim();
                    wdatos.fecha_cre_0025 = (DateTime)odata.Rows[i]["fecha_cre_0025"];
                    wdatos.modifi_por_0025 = odata.Rows[i]["modifi_por_0025"].ToString().Trim();
                    wdatos.fecha_mod_0025 = (DateTime)odata.Rows[i]["fecha_mod_0025"];
                    wresultado.Lreg0025.Add(wdatos);
                }
                //---0026
                MySQL = "select * " +
                    " from reg0026  " +
                    "where compania_0026 = ? and  " +
                    "      fecha_0026 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Filtering on fecha_0026 selects rows by the date they record. A row dated
                // outside the range is not sent, even if it was edited inside it.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0026 wdatos = new E_reg0026();
                    wdatos.compania_0026 = odata.Rows[i]["compania_0026"].ToString().Trim();
                    wdatos.moneda_l_0026 = odata.Rows[i]["moneda_l_0026"].ToString().Trim();
                    wdatos.fecha_0026 = (DateTime)odata.Rows[i]["fecha_0026"];
                    wdatos.empleado_0026 = odata.Rows[i]["empleado_0026"].ToString().Trim();
                    wdatos.moneda_i_0026 = odata.Rows[i]["moneda_i_0026"].ToString().Trim();
                    wdatos.tasa_0026 = (decimal)odata.Rows[i]["tasa_0026"];
                    wdatos.creado_por_0026 = odata.Rows[i]["creado_por_0026"].ToString().Trim();
                    wdatos.fecha_cre_0026 = (DateTime)odata.Rows[i]["fecha_cre_0026"];
                    wdatos.modifi_por_0026 = odata.Rows[i]["modifi_por_0026"].ToString().Trim();
                    wdatos.fecha_mod_0026 = (DateTime)odata.Rows[i]["fecha_mod_0026"];
                    wresultado.Lreg0026.Add(wdatos);
                }
                //---0000
                MySQL = "select * " +
                    " from reg0000  " +
                    "where compania_0000 = ? and  " +
                    "      fecha_mod_0000 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Each column of reg0000 read below must be present and of the expected type. A
                // NULL in any of its DateTime or int columns, for instance fecha_ult_cierre_0000,
                // ends the read with "01".
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0000 wdatos = new E_reg0000();
                    wdatos.compania_0000 = odata.Rows[i]["compania_0000"].ToString().Trim();
                    wdatos.descr_a_0000 = odata.Rows[i]["descr_a_0000"].ToString().Trim();
                    wdatos.descr_b_0000 = odata.Rows[i]["descr_b_0000"].ToString().Trim();
                    wdatos.descr_c_0000 = odata.Rows[i]["descr_c_0000"].ToString().Trim();
                    wdatos.descr_d_0000 = odata.Rows[i]["descr_d_0000"].ToString().Trim();
                    wdatos.descr_e_0000 = odata.Rows[i]["descr_e_0000"].ToString().Trim();
                    wdatos.rnc_0000 = odata.Rows[i]["rnc_0000"].ToString().Trim();
                    wdatos.pais_0000 = odata.Rows[i]["pais_0000"].ToString().Trim();
                    wdatos.provincia_0000 = odata.Rows[i]["provincia_0000"].ToString().Trim();
                    wdatos.municipio_0000 = odata.Rows[i]["municipio_0000"].ToString().Trim();
                    wdatos.seccion_0000 = odata.Rows[i]["seccion_0000"].ToString().Trim();
                    wdatos.paraje_0000 = odata.Rows[i]["paraje_0000"].ToString().Trim();
                    wdatos.direccion_0000 = odata.Rows[i]["direccion_0000"].ToString().Trim();
                    wdatos.telefono_0000 = odata.Rows[i]["telefono_0000"].ToString().Trim();
                    wdatos.moneda_l_0000 = odata.Rows[i]["moneda_l_0000"].ToString().Trim();
                    // The period, budget and fiscal-period dates of reg0000 are all direct casts.
                    // A reg0000 row in range must have each of them filled.
                    wdatos.fecha_ini_t_0000 = (DateTime)odata.Rows[i]["fecha_ini_t_0000"];
                    wdatos.fecha_fin_t_0000 = (DateTime)odata.Rows[i]["fecha_fin_t_0000"];
                    wdatos.hora_ini_t_0000 = odata.Rows[i]["hora_ini_t_0000"].ToString().Trim();
                    wdatos.hora_fin_t_0000 = odata.Rows[i]["hora_fin_t_0000"].ToString().Trim();
                    wdatos.fecha_ini_m_0000 = (DateTime)odata.Rows[i]["fecha_ini_m_0000"];
                    wdatos.fecha_fin_m_0000 = (DateTime)odata.Rows[i]["fecha_fin_m_0000"];
                    wdatos.hora_ini_m_0000 = odata.Rows[i]["hora_ini_m_0000"].ToString().Trim();
                    wdatos.hora_fin_m_0000 = odata.Rows[i]["hora_fin_m_0000"].ToString().Trim();
                    wdatos.alm_fijo_0000 = odata.Rows[i]["alm_fijo_0000"].ToString().Trim();
                    wdatos.separa_c_cnt_0000 = odata.Rows[i]["separa_c_cnt_0000"].ToString().Trim();
                    wdatos.dia_vence_art_0000 = (int)odata.Rows[i]["dia_vence_art_0000"];
                    wdatos.dia_vence_cxc_0000 = (int)odata.Rows[i]["dia_vence_cxc_0000"];
                    wdatos.dia_vence_cxp_0000 = (int)odata.Rows[i]["dia_vence_cxp_0000"];
                    wdatos.interes_uso_alm_0000 = (decimal)odata.Rows[i]["interes_uso_alm_0000"];
                    wdatos.interes_banco_0000 = (decimal)odata.Rows[i]["interes_banco_0000"];
                    wdatos.Path_0000 = odata.Rows[i]["Path_0000"].ToString().Trim();
                    wdatos.Path_archivo_0000 = odata.Rows[i]["Path_archivo_0000"].ToString().Trim();
                    wdatos.fecha_format_def_0000 = odata.Rows[i]["fecha_format_def_0000"].ToString().Trim();
                    wdatos.fecha_sepa_def_0000 = odata.Rows[i]["fecha_sepa_def_0000"].ToString().Trim();
                    wdatos.fecha_pantalla_0000 = odata.Rows[i]["fecha_pantalla_0000"].ToString().Trim();
                    wdatos.fecha_graba_0000 = odata.Rows[i]["fecha_graba_0000"].ToString().Trim();
                    wdatos.database_driver_0000 = odata.Rows[i]["database_driver_0000"].ToString().Trim();
                    wdatos.database_nombre_0000 = odata.Rows[i]["database_nombre_0000"].ToString().Trim();
                    wdatos.database_tipo_0000 = odata.Rows[i]["database_tipo_0000"].ToString().Trim();
                    wdatos.database_presupuesto_0000 = odata.Rows[i]["database_presupuesto_0000"].ToString().Trim();
                    wdatos.fax_0000 = odata.Rows[i]["fax_0000"].ToString().Trim();
                    wdatos.email_0000 = odata.Rows[i]["email_0000"].ToString().Trim();
                    wdatos.url_0000 = odata.Rows[i]["url_0000"].ToString().Trim();
                    wdatos.dvence_imp_dev_fact_0000 = (int)odata.Rows[i]["dvence_imp_dev_fact_0000"];
                    wdatos.dextras_vence_fact_0000 = (int)odata.Rows[i]["dextras_vence_fact_0000"];
                    wdatos.fecha_ult_cierre_0000 = (DateTime)odata.Rows[i]["fecha_ult_cierre_0000"];
                    wdatos.fecha_ini_pre_0000 = (DateTime)odata.Rows[i]["fecha_ini_pre_0000"];
                    wdatos.fecha_fin_pre_0000 = (DateTime)odata.Rows[i]["fecha_fin_pre_0000"];
                    wdatos.fecha_fin_pfiscal_0000 = (DateTime)odata.Rows[i]["fecha_fin_pfiscal_0000"];
                    wdatos.version_0000 = odata.Rows[i]["version_0000"].ToString().Trim();
                    wdatos.creado_por_0000 = odata.Rows[i]["creado_por_0000"].ToString().Trim();
                    wdatos.fecha_cre_0000 = (DateTime)odata.Rows[i]["fecha_cre_0000"];
                    wdatos.modifi_por_0000 = odata.Rows[i]["modifi_por_0000"].ToString().Trim();
                    wdatos.fecha_mod_0000 = (DateTime)odata.Rows[i]["fecha_mod_0000"];
                    wresultado.Lreg0000.Add(wdatos);
                }
                //---0121
                MySQL = "select * " +
                    " from reg0121  " +
                    "where compania_0121 = ? and  " +
                    "      fecha_mod_0121 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // proveedor_0121, together with the company, is the pair the reg4001 statement
                // below joins on.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0121 wdatos = new E_reg0121();
                    wdatos.compania_0121 = odata.Rows[i]["compania_0121"].ToString().Trim();
                    wdatos.secuencia_dev_0121 = odata.Rows[i]["secuencia_dev_0121"].ToString().Trim();
                    wdatos.secuencia_nc_0121 = odata.Rows[i]["secuencia_nc_0121"].ToString().Trim();
                    wdatos.proveedor_0121 = odata.Rows[i]["proveedor_0121"].ToString().Trim();
                    wdatos.statu_0121 = odata.Rows[i]["statu_0121"].ToString().Trim();
                    wdatos.comentario_0121 = odata.Rows[i]["comentario_0121"].ToString().Trim();
                    wdatos.creado_por_0121 = odata.Rows[i]["creado_por_0121"].ToString().Trim();
                    wdatos.fecha_cre_0121 = (DateTime)odata.Rows[i]["fecha_cre_0121"];
                    wdatos.modifi_por_0121 = odata.Rows[i]["modifi_por_0121"].ToString().Trim();
                    wdatos.fecha_mod_0121 = (DateTime)odata.Rows[i]["fecha_mod_0121"];
                    wresultado.Lreg0121.Add(wdatos);
                }
                //---------------4001
                MySQL = "select reg4001.* " +
                    " from reg4001, reg0121  " +
                    "where compania_0121 = compania_4001 and  " +
                    "      proveedor_0121 = proveedor_4001 and  " +
                    "      compania_0121 = ? and  " +
                    "      fecha_mod_0121 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // reg4001 rows are chosen through reg0121: a row is sent when some reg0121 row of
                // the same company and proveedor was modified in the range. A proveedor named by
                // two such reg0121 rows comes back twice, once per joined row, and Lreg4001 then
                // holds two equal entries.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg4001 wdatos = new E_reg4001();
                    wdatos.compania_4001 = odata.Rows[i]["compania_4001"].ToString().Trim();
                    wdatos.proveedor_4001 = odata.Rows[i]["proveedor_4001"].ToString().Trim();
                    wdatos.nombre_4001 = odata.Rows[i]["nombre_4001"].ToString().Trim();
                    wdatos.razon_social_4001 = odata.Rows[i]["razon_social_4001"].ToString().Trim();
                    wdatos.encargado_4001 = odata.Rows[i]["encargado_4001"].ToString().Trim();
                    wdatos.direc_4001 = odata.Rows[i]["direc_4001"].ToString().Trim();
                    wdatos.tipo_4001 = odata.Rows[i]["tipo_4001"].ToString().Trim();
                    wdatos.categoria_4001 = odata.Rows[i]["categoria_4001"].ToString().Trim();
                    wdatos.grupo_4001 = odata.Rows[i]["grupo_4001"].ToString().Trim();
                    wdatos.pais_4001 = odata.Rows[i]["pais_4001"].ToString().Trim();
                    wdatos.provincia_4001 = odata.Rows[i]["provincia_4001"].ToString().Trim();
                    wdatos.municipio_4001 = odata.Rows[i]["municipio_4001"].ToString().Trim();
                    wdatos.seccion_4001 = odata.Rows[i]["seccion_4001"].ToString().Trim();
                    wdatos.paraje_4001 = odata.Rows[i]["paraje_4001"].ToString().Trim();
                    wdatos.zona_4001 = odata.Rows[i]["zona_4001"].ToString().Trim();
                    wdatos.ruta_4001 = odata.Rows[i]["ruta_4001"].ToString().Trim();
                    wdatos.vendedor_4001 = odata.Rows[i]["vendedor_4001"].ToString().Trim();
                    wdatos.autorizo_4001 = odata.Rows[i]["autorizo_4001"].ToString().Trim();
                    wdatos.investigo_4001 = odata.Rows[i]["investigo_4001"].ToString().Trim();
                    wdatos.fecha_4001 = (DateTime)odata.Rows[i]["fecha_4001"];
                    wdatos.fecha_sal_4001 = (DateTime)odata.Rows[i]["fecha_sal_4001"];
                    wdatos.solicitud_4001 = odata.Rows[i]["solicitud_4001"].ToString().Trim();
                    wdatos.cedula_4001 = odata.Rows[i]["cedula_4001"].ToString().Trim();
                    wdatos.rnc_4001 = odata.Rows[i]["rnc_4001"].ToString().Trim();
                    wdatos.telefono_4001 = odata.Rows[i]["telefono_4001"].ToString().Trim();
                    // lim_cre_4001 and descuento_4001 are decimals, and dia_entrega_4001 and
                    // dia_vence_fac_4001 are ints. latitud, longitud and altitud are kept as
                    // trimmed text, not parsed into numbers.
                    wdatos.lim_cre_4001 = (decimal)odata.Rows[i]["lim_cre_4001"];
                    wdatos.descuento_4001 = (decimal)odata.Rows[i]["descuento_4001"];
                    wdatos.dia_entrega_4001 = (int)odata.Rows[i]["dia_entrega_4001"];
                    wdatos.dia_vence_fac_4001 = (int)odata.Rows[i]["dia_vence_fac_4001"];
                    // fecha_naci_4001 is cast like fecha_4001, fecha_sal_4001 and the two audit
                    // dates, so every reg4001 row in the result must have all five dates filled.
                    wdatos.fecha_naci_4001 = (DateTime)odata.Rows[i]["fecha_naci_4001"];
                    wdatos.esta_civil_4001 = odata.Rows[i]["esta_civil_4001"].ToString().Trim();
                    wdatos.sexo_4001 = odata.Rows[i]["sexo_4001"].ToString().Trim();
                    wdatos.statu_4001 = odata.Rows[i]["statu_4001"].ToString().Trim();
                    wdatos.if_nomina_4001 = odata.Rows[i]["if_nomina_4001"].ToString().Trim();
                    wdatos.aplica_impuesto_4001 = odata.Rows[i]["aplica_impuesto_4001"].ToString().Trim();
                    wdatos.precio_default_4001 = odata.Rows[i]["precio_default_4001"].ToString().Trim();
                    wdatos.fax_4001 = odata.Rows[i]["fax_4001"].ToString().Trim();
                    wdatos.email_4001 = odata.Rows[i]["email_4001"].ToString().Trim();
                    wdatos.comentario_4001 = odata.Rows[i]["comentario_4001"].ToString().Trim();
                    wdatos.semana_4001 = odata.Rows[i]["semana_4001"].ToString().Trim();
                    wdatos.dia_visita_4001 = odata.Rows[i]["dia_visita_4001"].ToString().Trim();
                    wdatos.orden_visita_4001 = odata.Rows[i]["orden_visita_4001"].ToString().Trim();
                    wdatos.latitud_4001 = odata.Rows[i]["latitud_4001"].ToString().Trim();
                    wdatos.longitud_4001 = odata.Rows[i]["longitud_4001"].ToString().Trim();
                    wdatos.altitud_4001 = odata.Rows[i]["altitud_4001"].ToString().Trim();
                    wdatos.cod_banco_4001 = odata.Rows[i]["cod_banco_4001"].ToString().Trim();
                    wdatos.tar_cobro_bco_4001 = odata.Rows[i]["tar_cobro_bco_4001"].ToString().Trim();
                    wdatos.cuenta_bco_4001 = odata.Rows[i]["cuenta_bco_4001"].ToString().Trim();
                    wdatos.t_cta_banco_4001 = odata.Rows[i]["t_cta_banco_4001"].ToString().Trim();
                    wdatos.creado_por_4001 = odata.Rows[i]["creado_por_4001"].ToString().Trim();
                    wdatos.fecha_cre_4001 = (DateTime)odata.Rows[i]["fecha_cre_4001"];
                    wdatos.modifi_por_4001 = odata.Rows[i]["modifi_por_4001"].ToString().Trim();
                    wdatos.fecha_mod_4001 = (DateTime)odata.Rows[i]["fecha_mod_4001"];
                    wresultado.Lreg4001.Add(wdatos);
                }
                //---0013_FP
                MySQL = "select * " +
                    " from reg0013  " +
                    "where compania_0013 = ? and  " +
                    "      fecha_mod_0013 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      modulo_0013 = 'PD'";
                // Besides company and range, the reg0013 statement keeps only rows whose
                // modulo_0013 is the literal 'PD'. The result goes to Lreg0013_FP, and no other
                // reg0013 rows are read.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0013 wdatos = new E_reg0013();
                    wdatos.compania_0013 = odata.Rows[i]["compania_0013"].ToString().Trim();
                    wdatos.tipo_doc_0013 = odata.Rows[i]["tipo_doc_0013"].ToString().Trim();
                    wdatos.descr_0013 = odata.Rows[i]["descr_0013"].ToString().Trim();
                    wdatos.clasifica_0013 = odata.Rows[i]["clasifica_0013"].ToString().Trim();
                    wdatos.tipo_0013 = odata.Rows[i]["tipo_0013"].ToString().Trim();
                    wdatos.grupo_0013 = odata.Rows[i]["grupo_0013"].ToString().Trim();
                    wdatos.modulo_0013 = odata.Rows[i]["modulo_0013"].ToString().Trim();
                    wdatos.moneda_0013 = odata.Rows[i]["moneda_0013"].ToString().Trim();
                    wdatos.statu_0013 = odata.Rows[i]["statu_0013"].ToString().Trim();
                    wdatos.d_o_c_0013 = odata.Rows[i]["d_o_c_0013"].ToString().Trim();
                    wdatos.impuesto_0013 = odata.Rows[i]["impuesto_0013"].ToString().Trim();
                    wdatos.cuenta_cnt_0013 = odata.Rows[i]["cuenta_cnt_0013"].ToString().Trim();
                    wdatos.d_o_c_cnt_0013 = odata.Rows[i]["d_o_c_cnt_0013"].ToString().Trim();
                    wdatos.apli_cuadre_caja_0013 = odata.Rows[i]["apli_cuadre_caja_0013"].ToString().Trim();
                    wdatos.apli_comi_0013 = odata.Rows[i]["apli_comi_0013"].ToString().Trim();
                    wdatos.apli_punto_0013 = odata.Rows[i]["apli_punto_0013"].ToString().Trim();
                    wdatos.moneda_adi_0013 = odata.Rows[i]["moneda_adi_0013"].ToString().Trim();
                    wdatos.creado_por_0013 = odata.Rows[i]["creado_por_0013"].ToString().Trim();
                    wdatos.fecha_cre_0013 = (DateTime)odata.Rows[i]["fecha_cre_0013"];
                    wdatos.modifi_por_0013 = odata.Rows[i]["modifi_por_0013"].ToString().Trim();
                    wdatos.fecha_mod_0013 = (DateTime)odata.Rows[i]["fecha_mod_0013"];

                    wresultado.Lreg0013_FP.Add(wdatos);
                }

                //---0604
                MySQL = "select * " +
                    " from reg0604  " +
                    "where compania_0604 = ? and  " +
                    "      fecha_mod_0604 between " +
                    "      '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and " +
                    "      '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", wcompania);
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    // select * fetches every column of reg0604, but only the six assigned here
                    // reach the reply; any other columns stay in odata until the next clear.
                    E_reg0604 wdatos = new E_reg0604();
                    wdatos.compania_0604 = odata.Rows[i]["compania_0604"].ToString().Trim();
                    wdatos.tipo_0604 = odata.Rows[i]["tipo_0604"].ToString().Trim();
                    wdatos.descr_0604 = odata.Rows[i]["descr_0604"].ToString().Trim();
                    wdatos.statu_0604 = odata.Rows[i]["statu_0604"].ToString().Trim();
                    wdatos.modifi_por_0604 = odata.Rows[i]["modifi_por_0604"].ToString().Trim();
                    wdatos.fecha_mod_0604 = (DateTime)odata.Rows[i]["fecha_mod_0604"];
                    wresultado.Lreg0604.Add(wdatos);
                }
                //---2020p
                MySQL = " select * " +
                    " from reg2020p  " +
                    "where compania_2020p = ?" +
                    "  and statu_2020p = 'A' " +
                    "order by semana_2020p ";
                // reg2020p ignores the date arguments entirely. It keeps every row of the company
                // whose statu_2020p is 'A', ordered by semana_2020p, so the reply carries the full
                // active set on every call.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                // This parameter is the class member MyCompania, not wcompania from ii_EBase, with
                // null replaced by an empty string. The two values can differ, and these last two
                // lists follow MyCompania.
                MyCommand3.Parameters.AddWithValue("@compania", MyCompania ?? "");
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg2020p wdatos = new E_reg2020p();
                    wdatos.compania_2020p = odata.Rows[i]["compania_2020p"].ToString().Trim();
                    wdatos.semana_2020p = odata.Rows[i]["semana_2020p"].ToString().Trim();
                    wdatos.descr_2020p = odata.Rows[i]["descr_2020p"].ToString().Trim();
                    wdatos.statu_2020p = odata.Rows[i]["statu_2020p"].ToString().Trim();
                    wdatos.creado_por_2020p = odata.Rows[i]["creado_por_2020p"].ToString().Trim();
                    wdatos.fecha_cre_2020p = (DateTime)odata.Rows[i]["fecha_cre_2020p"];
                    wdatos.modifi_por_2020p = odata.Rows[i]["modifi_por_2020p"].ToString().Trim();
                    wdatos.fecha_mod_2020p = (DateTime)odata.Rows[i]["fecha_mod_2020p"];
                    // Adding in row order preserves the ORDER BY, so Lreg2020p is sorted by
                    // semana_2020p as the database compares it.
                    wresultado.Lreg2020p.Add(wdatos);
                }
                //---0606
                MySQL = " select * " +
                    " from reg0606  " +
                    "where compania_0606 = ?" +
                    "  and statu_0606 = 'A' " +
                    "order by codigo_0606 ";
                // reg0606 follows the same pattern as reg2020p: no date filter, only rows with
                // statu_0606 'A' for MyCompania, ordered by codigo_0606.
                try
                {
                    odata.Clear();
                }
                catch (Exception)
                {

                }
                MyCommand3.CommandText = MySQL;
                MyCommand3.Parameters.Clear();
                MyCommand3.Parameters.AddWithValue("@compania", MyCompania ?? "");
                odataAdapter3 = new OleDbDataAdapter();
                odataAdapter3.SelectCommand = MyCommand3;
                odataAdapter3.Fill(odata);
                wfilas = odata.Rows.Count;
                for (int i = 0; i < wfilas; i++)
                {
                    E_reg0606 wdatos = new E_reg0606();
                    wdatos.compania_0606 = odata.Rows[i]["compania_0606"].ToString().Trim();
                    // codigo_0606 is unboxed as int. The database sorted on this same column, so
                    // Lreg0606 is ascending by code.
                    wdatos.codigo_0606 = (int)odata.Rows[i]["codigo_0606"];
                    wdatos.descr_0606 = odata.Rows[i]["descr_0606"].ToString().Trim();
                    wdatos.tipo_0606 = odata.Rows[i]["tipo_0606"].ToString().Trim();
                    wdatos.statu_0606 = odata.Rows[i]["statu_0606"].ToString().Trim();
                    wdatos.creado_por_0606 = odata.Rows[i]["creado_por_0606"].ToString().Trim();
                    wdatos.fecha_cre_0606 = (DateTime)odata.Rows[i]["fecha_cre_0606"];
                    wdatos.modifi_por_0606 = odata.Rows[i]["modifi_por_0606"].ToString().Trim();
                    wdatos.fecha_mod_0606 = (DateTime)odata.Rows[i]["fecha_mod_0606"];
                    wresultado.Lreg0606.Add(wdatos);
                }


                // This point is reached only when every section ran without throwing. "00" marks
                // the full reply. Its lists may be empty, except Lreg0105, which holds at least
                // one entry here.
                wresultado.respuesta = "00";
                wresultado.descr_respu = "OK";
                // All three exits wrap the JSON the same way, '@' first and '%' last, so a reply
                // with n JSON characters is n + 2 characters long.
                wjson = "@" + JsonConvert.SerializeObject(wresultado) + "%";
                //------------------------------------

                return wjson;
                //------------------------------------

            }
            catch (Exception ee)
            {
                // Any exception from Open, a Fill or a cast lands here. The reply carries "01",
                // the exception's Message as descr_respu and the empty lists of wsalida, while
                // whatever wresultado gathered is discarded.
                wsalida.respuesta = "01";
                wsalida.descr_respu = ee.Message;
                wjson = "@" + JsonConvert.SerializeObject(wsalida) + "%";
                return wjson;
            }
            finally
            {
                // This runs after each return above, including the ones inside try and catch, so
                // the connection is closed on every path. Close on a connection that never opened
                // does nothing.
                connection.Close();
            }
        }
    }
}
