/*
 * Reads three sets of client-related records for one company and salesperson and returns them as a
 * JSON string wrapped between "@" and "%". Each set is limited to clients that have a base reg2005
 * row for that company and salesperson whose modification time falls in the given range; the first
 * two sets are also limited by their own modification time. Lee_Direcciones opens one OleDb
 * connection and reuses one command and one DataTable for the three selects, binding positional
 * values through Pasa_Parametros. Rows are mapped into typed entries appended to the result lists.
 * On any exception inside the try, a separate result with empty lists and code "01" is serialized
 * instead, and the connection is closed in finally.
 */
using System;
using System.Web;
using System.Data;
using System.Security;
using System.Web.UI;
using System.Data.OleDb;
using System.Globalization;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Builds one response object from three queries. The returned string starts with "@" and
        /// ends with "%", whether it reports success or failure.
        /// </summary>
        public string Lee_Direcciones(E_Base ii_EBase, string ii_Entrada,
                                 DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            string Xsalida = "";
            DataTable Dt = new DataTable("DT01");
            OleDbConnection conn = new OleDbConnection(MyConnectionString);
            E_Direcciones Wsalida = new E_Direcciones();
            Wsalida.EBase = new E_Base();
            Wsalida.ERespuesta = new E_Respuesta();
            Wsalida.Lreg2005zc = new List<E_reg2005zc>();
            Wsalida.Lreg2005p = new List<E_reg2005p>();
            Wsalida.Lreg2005zea = new List<E_reg2005zea>();
            // Werror is kept apart from Wsalida so that a failure partway through never returns
            // lists that were only partly filled; the error reply carries only the response code
            // and message.
            E_Direcciones Werror = new E_Direcciones();
            Werror.EBase = new E_Base();
            Werror.ERespuesta = new E_Respuesta();
            Werror.Lreg2005zc = new List<E_reg2005zc>();
            Werror.Lreg2005p = new List<E_reg2005p>();
            Werror.Lreg2005zea = new List<E_reg2005zea>();
            // These lines run before the try, so an exception here (for example, ii_EBase being
            // null) propagates to the caller instead of becoming a JSON error reply.
            string Wentrada = ii_Entrada.ToString().Trim();
            // Concatenating with "" turns a null member into an empty string rather than a null
            // parameter value.
            string Wcompania = "" + ii_EBase.compania;
            string Wvendedor = "" + ii_EBase.vendedor;
            // Dates are sent as text in a fixed invariant format (four-digit year, slash
            // separators, 24-hour clock), so the value does not depend on the server's culture.
            string Wini = ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            string Wfin = ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            string Q;
            // Shared subquery tail with four placeholders (company, salesperson, range start,
            // range end). It is appended after each outer query's own placeholders, so its four
            // values must always come last in the parameter list.
            Q = " from reg2005 ";
            Q = Q + " where compania_2005 = ?";
            Q = Q + " and  vendedor_2005 = ?";
            Q = Q + " and  fecha_mod_2005 between ? and ?";
            try
            {
                //------------------------------------------------------------------------------
                // reg2005zc
                //------------------------------------------------------------------------------
                MySQL = "select *  from reg2005zc ";
                MySQL = MySQL + " where compania_2005zc = ?";
                MySQL = MySQL + " and  fecha_mod_2005zc between ? and ?";
                // The outer query has three placeholders and Q has four, so the command expects
                // seven values in exactly this order.
                MySQL = MySQL + " and  cliente_2005zc in (select distinct cliente_2005 " + Q + ")";
                // The connection is opened inside the try, so an open failure is also reported as
                // a "01" reply, and finally still closes it.
                conn.Open();
                OleDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = MySQL;
                // Positional order: outer company, outer start, outer end, then Q's company,
                // salesperson, start and end.
                Pasa_Parametros(cmd, Wcompania, Wini, Wfin, Wcompania, Wvendedor, Wini, Wfin);
                OleDbDataAdapter da1 = new OleDbDataAdapter();
                da1.SelectCommand = cmd;
                // Fill adds rows to Dt and creates any columns it does not already have.
                da1.Fill(Dt);
                long count = Dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    E_reg2005zc elem = new E_reg2005zc();
                    elem.compania_2005zc = Dt.Rows[i]["compania_2005zc"].ToString().Trim();
                    elem.cliente_2005zc = Dt.Rows[i]["cliente_2005zc"].ToString().Trim();
                    // The direct casts to int and DateTime throw if a column holds DBNull or
                    // another type, and that turns the whole reply into an error. String columns
                    // use ToString, which gives an empty string for DBNull.
                    elem.n_linea_2005zc = (int)Dt.Rows[i]["n_linea_2005zc"];
                    elem.entregado_a_2005zc = Dt.Rows[i]["entregado_a_2005zc"].ToString().Trim();
                    elem.direccion_2005zc = Dt.Rows[i]["direccion_2005zc"].ToString().Trim();
                    elem.pais_2005zc = Dt.Rows[i]["pais_2005zc"].ToString().Trim();
                    elem.provincia_2005zc = Dt.Rows[i]["provincia_2005zc"].ToString().Trim();
                    elem.municipio_2005zc = Dt.Rows[i]["municipio_2005zc"].ToString().Trim();
                    elem.seccion_2005zc = Dt.Rows[i]["seccion_2005zc"].ToString().Trim();
                    elem.paraje_2005zc = Dt.Rows[i]["paraje_2005zc"].ToString().Trim();
                    elem.zona_2005zc = Dt.Rows[i]["zona_2005zc"].ToString().Trim();
                    elem.ruta_2005zc = Dt.Rows[i]["ruta_2005zc"].ToString().Trim();
                    elem.cedula_2005zc = Dt.Rows[i]["cedula_2005zc"].ToString().Trim();
                    elem.pasaporte_2005zc = Dt.Rows[i]["pasaporte_2005zc"].ToString().Trim();
                    elem.rnc_2005zc = Dt.Rows[i]["rnc_2005zc"].ToString().Trim();
                    elem.telefono_2005zc = Dt.Rows[i]["telefono_2005zc"].ToString().Trim();
                    elem.pago_al_entrega_2005zc = Dt.Rows[i]["pago_al_entrega_2005zc"].ToString().Trim();
                    elem.sexo_2005zc = Dt.Rows[i]["sexo_2005zc"].ToString().Trim();
                    elem.statu_2005zc = Dt.Rows[i]["statu_2005zc"].ToString().Trim();
                    elem.defecto_2005zc = Dt.Rows[i]["defecto_2005zc"].ToString().Trim();
                    elem.email_2005zc = Dt.Rows[i]["email_2005zc"].ToString().Trim();
                    elem.referencia_2005zc = Dt.Rows[i]["referencia_2005zc"].ToString().Trim();
                    elem.comentario_2005zc = Dt.Rows[i]["comentario_2005zc"].ToString().Trim();
                    elem.latitud_2005zc = Dt.Rows[i]["latitud_2005zc"].ToString().Trim();
                    elem.longitud_2005zc = Dt.Rows[i]["longitud_2005zc"].ToString().Trim();
                    elem.altitud_2005zc = Dt.Rows[i]["altitud_2005zc"].ToString().Trim();
                    elem.creado_por_2005zc = Dt.Rows[i]["creado_por_2005zc"].ToString().Trim();
                    elem.fecha_cre_2005zc = (DateTime)Dt.Rows[i]["fecha_cre_2005zc"];
                    elem.modifi_por_2005zc = Dt.Rows[i]["modifi_por_2005zc"].ToString().Trim();
                    elem.fecha_mod_2005zc = (DateTime)Dt.Rows[i]["fecha_mod_2005zc"];
                    Wsalida.Lreg2005zc.Add(elem);
                }
                //------------------------------------------------------------------------------
                // reg2005p
                //------------------------------------------------------------------------------
                MySQL = "select *  from reg2005p ";
                MySQL = MySQL + " where compania_2005p = ?";
                MySQL = MySQL + " and  fecha_mod_2005p between ? and ?";
                MySQL = MySQL + " and  cliente_2005p in (select distinct cliente_2005 " + Q + ")";
                // Removes the previous query's rows so they are not mixed into this set. Columns
                // are kept, so Dt collects columns from every table; rows are read only by column
                // name, so those extra columns do not matter. Any exception from Clear is ignored.
                try { Dt.Clear(); } catch (Exception error) { }
                // The same command is reused. Pasa_Parametros clears the seven old values before
                // binding new ones, so stale parameters cannot shift positions.
                cmd.CommandText = MySQL;
                // Same seven-value order as the first query, since the outer filter has the same
                // shape.
                Pasa_Parametros(cmd, Wcompania, Wini, Wfin, Wcompania, Wvendedor, Wini, Wfin);
                da1 = new OleDbDataAdapter();
                da1.SelectCommand = cmd;
                da1.Fill(Dt);
                count = Dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    E_reg2005p elem = new E_reg2005p();
                    elem.compania_2005p = Dt.Rows[i]["compania_2005p"].ToString().Trim();
                    elem.cliente_2005p = Dt.Rows[i]["cliente_2005p"].ToString().Trim();
                    elem.n_linea_2005p = (int)Dt.Rows[i]["n_linea_2005p"];
                    elem.encargado_2005p = Dt.Rows[i]["encargado_2005p"].ToString().Trim();
                    elem.direc_2005p = Dt.Rows[i]["direc_2005p"].ToString().Trim();
                    elem.paraje_2005p = Dt.Rows[i]["paraje_2005p"].ToString().Trim();
                    elem.zona_2005p = Dt.Rows[i]["zona_2005p"].ToString().Trim();
                    elem.ruta_2005p = Dt.Rows[i]["ruta_2005p"].ToString().Trim();
                    elem.tipo_2005p = Dt.Rows[i]["tipo_2005p"].ToString().Trim();
                    elem.telefono_2005p = Dt.Rows[i]["telefono_2005p"].ToString().Trim();
                    // Like n_linea_2005p, this column must hold a non-null int or the cast throws.
                    elem.dia_entrega_2005p = (int)Dt.Rows[i]["dia_entrega_2005p"];
                    elem.statu_2005p = Dt.Rows[i]["statu_2005p"].ToString().Trim();
                    elem.fax_2005p = Dt.Rows[i]["fax_2005p"].ToString().Trim();
                    elem.email_2005p = Dt.Rows[i]["email_2005p"].ToString().Trim();
                    elem.comentario_2005p = Dt.Rows[i]["comentario_2005p"].ToString().Trim();
                    elem.semana_2005p = Dt.Rows[i]["semana_2005p"].ToString().Trim();
                    elem.dia_visita_2005p = Dt.Rows[i]["dia_visita_2005p"].ToString().Trim();
                    elem.orden_visita_2005p = Dt.Rows[i]["orden_visita_2005p"].ToString().Trim();
                    elem.latitud_2005p = Dt.Rows[i]["latitud_2005p"].ToString().Trim();
                    elem.longitud_2005p = Dt.Rows[i]["longitud_2005p"].ToString().Trim();
                    elem.altitud_2005p = Dt.Rows[i]["altitud_2005p"].ToString().Trim();
                    elem.creado_por_2005p = Dt.Rows[i]["creado_por_2005p"].ToString().Trim();
                    elem.fecha_cre_2005p = (DateTime)Dt.Rows[i]["fecha_cre_2005p"];
                    elem.modifi_por_2005p = Dt.Rows[i]["modifi_por_2005p"].ToString().Trim();
                    elem.fecha_mod_2005p = (DateTime)Dt.Rows[i]["fecha_mod_2005p"];
                    Wsalida.Lreg2005p.Add(elem);
                }
                //------------------------------------------------------------------------------
                // reg2005zea
                //------------------------------------------------------------------------------
                MySQL = "select *  from reg2005zea ";
                MySQL = MySQL + " where compania_2005zea = ?";
                // This set has no date filter on its own table. Only the reg2005 subquery limits
                // it by modification time.
                MySQL = MySQL + " and  cliente_2005zea in (select distinct cliente_2005 " + Q + ")";
                try { Dt.Clear(); } catch (Exception error) { }
                cmd.CommandText = MySQL;
                // One outer placeholder plus Q's four gives five values: company, then company,
                // salesperson, start and end.
                Pasa_Parametros(cmd, Wcompania, Wcompania, Wvendedor, Wini, Wfin);
                da1 = new OleDbDataAdapter();
                da1.SelectCommand = cmd;
                da1.Fill(Dt);
                count = Dt.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    E_reg2005zea elem = new E_reg2005zea();
                    elem.compania_2005zea = Dt.Rows[i]["compania_2005zea"].ToString().Trim();
                    elem.cliente_2005zea = Dt.Rows[i]["cliente_2005zea"].ToString().Trim();
                    elem.vendedor_2005zea = Dt.Rows[i]["vendedor_2005zea"].ToString().Trim();
                    elem.n_linea_d_2005zea = (int)Dt.Rows[i]["n_linea_d_2005zea"];
                    Wsalida.Lreg2005zea.Add(elem);
                }
                // Success is reported with code "00" only after all three sets have been read and
                // mapped.
                Wsalida.ERespuesta = Pasa_Respuesta_P("00", "OK");
                // The "@" and "%" markers frame the JSON payload in both the success and the error
                // path.
                Xsalida = "@" + JsonConvert.SerializeObject(Wsalida) + "%";
                return Xsalida;
            }

            catch (Exception error)
            {
                // The exception message is passed through as the response text with code "01".
                Werror.ERespuesta = Pasa_Respuesta_P("01", error.Message);
                Xsalida = "@" + JsonConvert.SerializeObject(Werror) + "%";
                return Xsalida;
            }
            finally
            {
                // Runs after either return value has been computed, so the connection is closed on
                // both paths.
                conn.Close();
            }
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so every parameter is named "?". Values
        /// must be passed in the same order as the placeholders appear in CommandText, and their
        /// count must match.
        /// </summary>
        private static void Pasa_Parametros(OleDbCommand ii_Cmd, params string[] ii_Valores)
        {
            // Clearing first lets a single command be reused across queries with different
            // placeholder counts.
            ii_Cmd.Parameters.Clear();
            foreach (string Valor in ii_Valores)
            {
                // Each value is added as a string, so dates also reach the provider as text.
                ii_Cmd.Parameters.AddWithValue("?", Valor);
            }
        }
    }
}
