/*
 * Builds a JSON reply of the reg0005 rows changed within a time window for one company and user,
 * plus the changed rows of five related tables (reg0013, reg0004a, reg0004b, reg0004c, reg3001c)
 * that match those reg0005 rows. One OleDb connection, one command object and one DataTable serve
 * six queries run in a fixed order. Each query after the first filters on a subquery built from
 * the same Where fragment as the first. The reply is the serialized object wrapped between "@" and
 * "%", with response code "00" on success, "02" when no reg0005 row matches and "01" with the
 * exception message on any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Security;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// ii_EBase supplies the company, user and seller that filter every query. ii_Fecha_Ini and
        /// ii_Fecha_Fin bound the modification date of every table, inclusive at both ends because
        /// the SQL uses BETWEEN. The method always returns a string and never throws for database
        /// errors, since the try/catch turns them into an "01" reply.
        /// </summary>
        public string Lee_Secuencia(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini,
                                    DateTime ii_Fecha_Fin)
        {
            string Ls_Salida_OK = "";
            DataTable DT01 = new DataTable("DT01");
            OleDbConnection MyConnection = new OleDbConnection(MyConnectionString);
            // LE_Secuencia collects the rows of all six queries and is serialized only on the
            // success path. Every list is created up front so that a table with no matching rows
            // still serializes as an empty list.
            E_Secuencia LE_Secuencia = new E_Secuencia();
            LE_Secuencia.EBase = new E_Base();
            LE_Secuencia.ERespuesta = new E_Respuesta();
            LE_Secuencia.Lreg0005 = new List<E_reg0005>();
            LE_Secuencia.Lreg0013 = new List<E_reg0013>();
            LE_Secuencia.Lreg0004a = new List<E_reg0004a>();
            LE_Secuencia.Lreg0004b = new List<E_reg0004b>();
            LE_Secuencia.Lreg0004c = new List<E_reg0004c>();
            LE_Secuencia.Lreg3001c = new List<E_reg3001c>();

            // LE_SecuenciaPaso stays empty apart from its response and is the object serialized
            // for the "02" and "01" replies. A failure partway through therefore never returns a
            // half-filled set of lists.
            E_Secuencia LE_SecuenciaPaso = new E_Secuencia();
            LE_SecuenciaPaso.EBase = new E_Base();
            LE_SecuenciaPaso.ERespuesta = new E_Respuesta();
            LE_SecuenciaPaso.Lreg0005 = new List<E_reg0005>();
            LE_SecuenciaPaso.Lreg0013 = new List<E_reg0013>();
            LE_SecuenciaPaso.Lreg0004a = new List<E_reg0004a>();
            LE_SecuenciaPaso.Lreg0004b = new List<E_reg0004b>();
            LE_SecuenciaPaso.Lreg0004c = new List<E_reg0004c>();
            LE_SecuenciaPaso.Lreg3001c = new List<E_reg3001c>();
            string Ls_Cadena = ii_Entrada.ToString().Trim();
            string Ls_Retorna = "";
            // These three values are bound as OleDb parameters later. Company and user are used by
            // every query, and the seller only by the reg3001c query.
            string Ls_Compania = ii_EBase.compania;
            string Ls_Usuario = ii_EBase.usuario;
            string Ls_Vendedor = ii_EBase.vendedor;
            // Shared fragment that starts at "from", so it can follow either "select *" in the
            // first query or "select distinct <column>" in the subqueries of the later ones. It
            // keeps reg0005 rows of the company whose fecha_mod falls in the window and for which
            // reg0113 holds a row with the same company and sequence for this user. Its two "?"
            // markers always need the company and then the user, in that order, wherever the
            // fragment is placed. The dates are written as quoted text in a fixed year/month/day
            // 24-hour pattern with the invariant culture, so the current culture cannot change the
            // separators or digits.
            string Where = " from reg0005 " +
                           " where compania_0005 = ? " +
                           " and fecha_mod_0005 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                           " and exists (select * " +
                                            " from reg0113  " +
                                          " where compania_0113 =  compania_0005  and secuencia_0113 =  secuencia_0005" +
                                            " and usuario_0113    = ?) ";
            try
            {
                // Open sits inside the try, so a connection failure also ends in the "01" reply.
                // The finally block still closes the connection.
                MyConnection.Open();

                MySQL = "select * " + Where + " order by secuencia_0005 ";
                OleDbCommand Consulta_sql = MyConnection.CreateCommand();
                Consulta_sql.CommandText = MySQL;
                // OleDb binds "?" markers by position, not by name, so the order of these
                // AddWithValue calls must match the order of the markers in the text: company,
                // then user.
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                OleDbDataAdapter DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                // Fill adds to DT01 the columns returned by "select *". The loop below reads them
                // by name.
                DA.Fill(DT01);

                long Li_i;
                long Li_Rows = DT01.Rows.Count;
                // With no changed sequence for this user, the method returns "02" at once and runs
                // none of the five later queries, so their tables are not reported even if they
                // changed in the window.
                if (Li_Rows == 0)
                {
                    LE_SecuenciaPaso.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Secuencia Modificado");
                    Ls_Retorna = "@" + JsonConvert.SerializeObject(LE_SecuenciaPaso) + "%";
                    return Ls_Retorna;
                }
                else
                {
                    // The index is a long but is cast to int for each Rows access.
                    for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                    {
                        E_reg0005 LE_reg0005 = new E_reg0005();
                        // ToString on a DBNull value gives an empty string, so string columns that
                        // are null come through as "" after Trim instead of failing.
                        LE_reg0005.compania_0005 = DT01.Rows[(int)Li_i]["compania_0005"].ToString().Trim();
                        LE_reg0005.secuencia_0005 = DT01.Rows[(int)Li_i]["secuencia_0005"].ToString().Trim();
                        LE_reg0005.descr_0005 = DT01.Rows[(int)Li_i]["descr_0005"].ToString().Trim();
                        LE_reg0005.tipo_doc_0005 = DT01.Rows[(int)Li_i]["tipo_doc_0005"].ToString().Trim();
                        LE_reg0005.almacen_0005 = DT01.Rows[(int)Li_i]["almacen_0005"].ToString().Trim();

                        LE_reg0005.clasifica_0005 = DT01.Rows[(int)Li_i]["clasifica_0005"].ToString().Trim();
                        LE_reg0005.tipo_0005 = DT01.Rows[(int)Li_i]["tipo_0005"].ToString().Trim();
                        LE_reg0005.grupo_0005 = DT01.Rows[(int)Li_i]["grupo_0005"].ToString().Trim();
                        LE_reg0005.modulo_0005 = DT01.Rows[(int)Li_i]["modulo_0005"].ToString().Trim();
                        LE_reg0005.para_uso_de_0005 = DT01.Rows[(int)Li_i]["para_uso_de_0005"].ToString().Trim();
                        LE_reg0005.t_precio_0005 = DT01.Rows[(int)Li_i]["t_precio_0005"].ToString().Trim();
                        LE_reg0005.statu_0005 = DT01.Rows[(int)Li_i]["statu_0005"].ToString().Trim();
                        LE_reg0005.fija_automa_0005 = DT01.Rows[(int)Li_i]["fija_automa_0005"].ToString().Trim();
                        LE_reg0005.apli_impuesto_0005 = DT01.Rows[(int)Li_i]["apli_impuesto_0005"].ToString().Trim();
                        LE_reg0005.deta_impuesto_0005 = DT01.Rows[(int)Li_i]["deta_impuesto_0005"].ToString().Trim();
                        LE_reg0005.contado_0005 = DT01.Rows[(int)Li_i]["contado_0005"].ToString().Trim();
                        LE_reg0005.encadena_0005 = DT01.Rows[(int)Li_i]["encadena_0005"].ToString().Trim();
                        LE_reg0005.traspaso_0005 = DT01.Rows[(int)Li_i]["traspaso_0005"].ToString().Trim();
                        LE_reg0005.cheque_pieza_0005 = DT01.Rows[(int)Li_i]["cheque_pieza_0005"].ToString().Trim();
                        LE_reg0005.cheque_sec_0005 = DT01.Rows[(int)Li_i]["cheque_sec_0005"].ToString().Trim();
                        LE_reg0005.obligatorio_0005 = DT01.Rows[(int)Li_i]["obligatorio_0005"].ToString().Trim();
                        // This unboxing cast needs the column to come back as exactly decimal.
                        // DBNull or any other numeric type throws InvalidCastException, which ends
                        // the whole call with an "01" reply.
                        LE_reg0005.numero_0005 = (decimal)DT01.Rows[(int)Li_i]["numero_0005"];
                        LE_reg0005.formato_impre_0005 = DT01.Rows[(int)Li_i]["formato_impre_0005"].ToString().Trim();
                        LE_reg0005.titulo_reporte_0005 = DT01.Rows[(int)Li_i]["titulo_reporte_0005"].ToString().Trim();
                        LE_reg0005.apli_cuadre_caja_0005 = DT01.Rows[(int)Li_i]["apli_cuadre_caja_0005"].ToString().Trim();
                        LE_reg0005.exije_forma_pago_0005 = DT01.Rows[(int)Li_i]["exije_forma_pago_0005"].ToString().Trim();
                        LE_reg0005.comando_0005 = DT01.Rows[(int)Li_i]["comando_0005"].ToString().Trim();
                        LE_reg0005.no_extrae_imp_precio_0005 = DT01.Rows[(int)Li_i]["no_extrae_imp_precio_0005"].ToString().Trim();
                        LE_reg0005.exije_rnc_o_cedula_0005 = DT01.Rows[(int)Li_i]["exije_rnc_o_cedula_0005"].ToString().Trim();
                        // As with numero_0005, the column must come back as exactly int. A null or
                        // a differently sized integer type throws and ends the call with "01".
                        LE_reg0005.num_copias_0005 = (int)DT01.Rows[(int)Li_i]["num_copias_0005"];
                        LE_reg0005.almacen_adi_0005 = DT01.Rows[(int)Li_i]["almacen_adi_0005"].ToString().Trim();
                        LE_reg0005.puede_cambiar_prec_art_0005 = DT01.Rows[(int)Li_i]["puede_cambiar_prec_art_0005"].ToString().Trim();
                        LE_reg0005.creado_por_0005 = DT01.Rows[(int)Li_i]["creado_por_0005"].ToString().Trim();
                        // Both audit dates are unboxed directly, so a null date in any matched row
                        // also fails the whole request.
                        LE_reg0005.fecha_cre_0005 = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_0005"];
                        LE_reg0005.modifi_por_0005 = DT01.Rows[(int)Li_i]["modifi_por_0005"].ToString().Trim();
                        LE_reg0005.fecha_mod_0005 = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_0005"];
                        LE_Secuencia.Lreg0005.Add(LE_reg0005);
                    }
                }

                // reg0013 rows must themselves have changed in the window, and their tipo_doc must
                // appear among the tipo_doc values of the reg0005 rows chosen above. The subquery
                // repeats the first query's filter rather than using the rows already loaded.
                MySQL = "select * " +
                        " from reg0013 " +
                        " where compania_0013 = ? " +
                        " and fecha_mod_0013 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                        " and tipo_doc_0013 in (select distinct tipo_doc_0005 " + Where + ")";
                // Clear removes only the rows. The columns from the earlier Fill stay, and the
                // next Fill adds the new table's columns next to them, so DT01 grows wider with
                // each query. The loops read only the current table's column names, so the extra
                // empty columns are ignored.
                try { DT01.Clear(); } catch (Exception) { }
                Consulta_sql.CommandText = MySQL;
                // The same command is reused, so the parameters of the previous query must be
                // cleared before the new ones are bound.
                Consulta_sql.Parameters.Clear();
                // Order of parameters: the outer query's company first, then the company and user
                // for the embedded Where fragment, in that order.
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                // A fresh adapter is attached to the reused command. It fills the same DT01 that
                // was just cleared.
                DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                DA.Fill(DT01);

                Li_Rows = DT01.Rows.Count;
                for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                {
                    E_reg0013 LE_reg0013 = new E_reg0013();
                    LE_reg0013.compania_0013 = DT01.Rows[(int)Li_i]["compania_0013"].ToString().Trim();
                    LE_reg0013.tipo_doc_0013 = DT01.Rows[(int)Li_i]["tipo_doc_0013"].ToString().Trim();
                    LE_reg0013.descr_0013 = DT01.Rows[(int)Li_i]["descr_0013"].ToString().Trim();

                    LE_reg0013.clasifica_0013 = DT01.Rows[(int)Li_i]["clasifica_0013"].ToString().Trim();
                    LE_reg0013.tipo_0013 = DT01.Rows[(int)Li_i]["tipo_0013"].ToString().Trim();
                    LE_reg0013.grupo_0013 = DT01.Rows[(int)Li_i]["grupo_0013"].ToString().Trim();
                    LE_reg0013.modulo_0013 = DT01.Rows[(int)Li_i]["modulo_0013"].ToString().Trim();
                    LE_reg0013.moneda_0013 = DT01.Rows[(int)Li_i]["moneda_0013"].ToString().Trim();
                    LE_reg0013.statu_0013 = DT01.Rows[(int)Li_i]["statu_0013"].ToString().Trim();
                    LE_reg0013.d_o_c_0013 = DT01.Rows[(int)Li_i]["d_o_c_0013"].ToString().Trim();
                    LE_reg0013.impuesto_0013 = DT01.Rows[(int)Li_i]["impuesto_0013"].ToString().Trim();
                    LE_reg0013.cuenta_cnt_0013 = DT01.Rows[(int)Li_i]["cuenta_cnt_0013"].ToString().Trim();
                    LE_reg0013.d_o_c_cnt_0013 = DT01.Rows[(int)Li_i]["d_o_c_cnt_0013"].ToString().Trim();
                    LE_reg0013.apli_cuadre_caja_0013 = DT01.Rows[(int)Li_i]["apli_cuadre_caja_0013"].ToString().Trim();
                    LE_reg0013.apli_comi_0013 = DT01.Rows[(int)Li_i]["apli_comi_0013"].ToString().Trim();
                    LE_reg0013.apli_punto_0013 = DT01.Rows[(int)Li_i]["apli_punto_0013"].ToString().Trim();
                    LE_reg0013.moneda_adi_0013 = DT01.Rows[(int)Li_i]["moneda_adi_0013"].ToString().Trim();
                    LE_reg0013.creado_por_0013 = DT01.Rows[(int)Li_i]["creado_por_0013"].ToString().Trim();
                    LE_reg0013.fecha_cre_0013 = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_0013"];
                    LE_reg0013.modifi_por_0013 = DT01.Rows[(int)Li_i]["modifi_por_0013"].ToString().Trim();
                    LE_reg0013.fecha_mod_0013 = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_0013"];
                    LE_Secuencia.Lreg0013.Add(LE_reg0013);
                }

                // reg0004a is filtered the same way, matching on the clasifica values of the
                // selected reg0005 rows, with its own fecha_mod also inside the window.
                MySQL = "select * " +
                        " from reg0004a " +
                        " where compania_0004a = ? " +
                        " and fecha_mod_0004a between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                        " and clasifica_0004a in (select distinct clasifica_0005 " + Where + ")";
                // The rows are cleared again so the loop below sees only reg0004a rows. The
                // columns left over from reg0005 and reg0013 stay but are not read.
                try { DT01.Clear(); } catch (Exception) { }
                Consulta_sql.CommandText = MySQL;
                Consulta_sql.Parameters.Clear();
                // The three "?" markers are bound the same way as for reg0013: outer company, then
                // the Where fragment's company and user.
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                DA.Fill(DT01);

                Li_Rows = DT01.Rows.Count;
                for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                {
                    E_reg0004a LE_reg0004a = new E_reg0004a();
                    LE_reg0004a.compania_0004a = DT01.Rows[(int)Li_i]["compania_0004a"].ToString().Trim();
                    LE_reg0004a.clasifica_0004a = DT01.Rows[(int)Li_i]["clasifica_0004a"].ToString().Trim();
                    LE_reg0004a.descr_0004a = DT01.Rows[(int)Li_i]["descr_0004a"].ToString().Trim();
                    LE_reg0004a.statu_0004a = DT01.Rows[(int)Li_i]["statu_0004a"].ToString().Trim();
                    LE_reg0004a.creado_por_0004a = DT01.Rows[(int)Li_i]["creado_por_0004a"].ToString().Trim();
                    LE_reg0004a.fecha_cre_0004a = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_0004a"];
                    LE_reg0004a.modifi_por_0004a = DT01.Rows[(int)Li_i]["modifi_por_0004a"].ToString().Trim();
                    LE_reg0004a.fecha_mod_0004a = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_0004a"];
                    LE_Secuencia.Lreg0004a.Add(LE_reg0004a);
                }

                // reg0004b matches on the tipo values of the selected reg0005 rows. A row must
                // have changed in the window to be returned.
                MySQL = "select * " +
                        " from reg0004b " +
                        " where compania_0004b = ? " +
                        " and fecha_mod_0004b between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                        " and tipo_0004b in (select distinct tipo_0005 " + Where + ")";
                try { DT01.Clear(); } catch (Exception) { }
                Consulta_sql.CommandText = MySQL;
                Consulta_sql.Parameters.Clear();
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                DA.Fill(DT01);

                Li_Rows = DT01.Rows.Count;
                for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                {
                    E_reg0004b LE_reg0004b = new E_reg0004b();
                    LE_reg0004b.compania_0004b = DT01.Rows[(int)Li_i]["compania_0004b"].ToString().Trim();
                    LE_reg0004b.tipo_0004b = DT01.Rows[(int)Li_i]["tipo_0004b"].ToString().Trim();
                    LE_reg0004b.descr_0004b = DT01.Rows[(int)Li_i]["descr_0004b"].ToString().Trim();
                    LE_reg0004b.statu_0004b = DT01.Rows[(int)Li_i]["statu_0004b"].ToString().Trim();
                    LE_reg0004b.creado_por_0004b = DT01.Rows[(int)Li_i]["creado_por_0004b"].ToString().Trim();
                    LE_reg0004b.fecha_cre_0004b = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_0004b"];
                    LE_reg0004b.modifi_por_0004b = DT01.Rows[(int)Li_i]["modifi_por_0004b"].ToString().Trim();
                    LE_reg0004b.fecha_mod_0004b = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_0004b"];
                    LE_Secuencia.Lreg0004b.Add(LE_reg0004b);
                }

                // reg0004c matches on the grupo values of the selected reg0005 rows, under the
                // same date window.
                MySQL = "select * " +
                        " from reg0004c " +
                        " where compania_0004c = ? " +
                        " and fecha_mod_0004c between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                        " and grupo_0004c in (select distinct grupo_0005 " + Where + ")";
                try { DT01.Clear(); } catch (Exception) { }
                Consulta_sql.CommandText = MySQL;
                Consulta_sql.Parameters.Clear();
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                DA.Fill(DT01);

                Li_Rows = DT01.Rows.Count;
                for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                {
                    E_reg0004c LE_reg0004c = new E_reg0004c();
                    LE_reg0004c.compania_0004c = DT01.Rows[(int)Li_i]["compania_0004c"].ToString().Trim();
                    LE_reg0004c.grupo_0004c = DT01.Rows[(int)Li_i]["grupo_0004c"].ToString().Trim();
                    LE_reg0004c.descr_0004c = DT01.Rows[(int)Li_i]["descr_0004c"].ToString().Trim();
                    LE_reg0004c.statu_0004c = DT01.Rows[(int)Li_i]["statu_0004c"].ToString().Trim();
                    // Both commission amounts are unboxed as decimal, so a null or a non-decimal
                    // column type fails the request with "01".
                    LE_reg0004c.por_comi_0004c = (decimal)DT01.Rows[(int)Li_i]["por_comi_0004c"];
                    LE_reg0004c.valor_comi_0004c = (decimal)DT01.Rows[(int)Li_i]["valor_comi_0004c"];
                    LE_reg0004c.creado_por_0004c = DT01.Rows[(int)Li_i]["creado_por_0004c"].ToString().Trim();
                    LE_reg0004c.fecha_cre_0004c = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_0004c"];
                    LE_reg0004c.modifi_por_0004c = DT01.Rows[(int)Li_i]["modifi_por_0004c"].ToString().Trim();
                    LE_reg0004c.fecha_mod_0004c = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_0004c"];
                    LE_Secuencia.Lreg0004c.Add(LE_reg0004c);
                }

                // reg3001c carries two extra conditions. The seller must be linked to the same
                // company and almacen in reg0188, and the almacen must be one used by the selected
                // reg0005 rows. Its markers appear in this order: outer company, seller inside the
                // exists, then the Where fragment's company and user.
                MySQL = "select * " +
                        " from reg3001c " +
                        " where compania_3001c = ? " +
                        " and fecha_mod_3001c between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) +
                                       "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " +
                        " and exists ( select * " +
                                    " from reg0188 " +
                                    " where compania_0188   = compania_3001c " +
                                    " and almacen_0188    = almacen_3001c " +
                                    " and vendedor_0188   = ? ) " +
                        " and almacen_3001c in (select distinct almacen_0005 " + Where + ")";
                try { DT01.Clear(); } catch (Exception) { }
                Consulta_sql.CommandText = MySQL;
                Consulta_sql.Parameters.Clear();
                // The binding order follows marker position in the text. Here the seller is the
                // second value, between the outer company and the Where fragment's pair.
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Vendedor);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Compania);
                Consulta_sql.Parameters.AddWithValue("?", Ls_Usuario);
                DA = new OleDbDataAdapter();
                DA.SelectCommand = Consulta_sql;
                DA.Fill(DT01);

                // Unlike reg0005, an empty result here or in the other related tables is not an
                // error. The list simply stays empty in the reply.
                Li_Rows = DT01.Rows.Count;
                for (Li_i = 0; Li_i < Li_Rows; Li_i++)
                {
                    E_reg3001c LE_reg3001c = new E_reg3001c();
                    LE_reg3001c.compania_3001c = DT01.Rows[(int)Li_i]["compania_3001c"].ToString().Trim();
                    LE_reg3001c.almacen_3001c = DT01.Rows[(int)Li_i]["almacen_3001c"].ToString().Trim();
                    LE_reg3001c.descr_3001c = DT01.Rows[(int)Li_i]["descr_3001c"].ToString().Trim();
                    LE_reg3001c.localizacion_3001c = DT01.Rows[(int)Li_i]["localizacion_3001c"].ToString().Trim();
                    LE_reg3001c.empleado_3001c = DT01.Rows[(int)Li_i]["empleado_3001c"].ToString().Trim();
                    LE_reg3001c.statu_3001c = DT01.Rows[(int)Li_i]["statu_3001c"].ToString().Trim();
                    LE_reg3001c.tipo_3001c = DT01.Rows[(int)Li_i]["tipo_3001c"].ToString().Trim();
                    LE_reg3001c.grupo_3001c = DT01.Rows[(int)Li_i]["grupo_3001c"].ToString().Trim();
                    LE_reg3001c.creado_por_3001c = DT01.Rows[(int)Li_i]["creado_por_3001c"].ToString().Trim();
                    LE_reg3001c.fecha_cre_3001c = (DateTime)DT01.Rows[(int)Li_i]["fecha_cre_3001c"];
                    LE_reg3001c.modifi_por_3001c = DT01.Rows[(int)Li_i]["modifi_por_3001c"].ToString().Trim();
                    LE_reg3001c.fecha_mod_3001c = (DateTime)DT01.Rows[(int)Li_i]["fecha_mod_3001c"];
                    LE_Secuencia.Lreg3001c.Add(LE_reg3001c);
                }

                // "00" is set only after all six queries and loops finish without an exception.
                LE_Secuencia.ERespuesta = Pasa_Respuesta_P("00", "OK");
                // The JSON is framed by "@" before it and "%" after it. All three return paths use
                // the same framing.
                Ls_Retorna = "@" + JsonConvert.SerializeObject(LE_Secuencia) + "%";
                return Ls_Retorna;
            }
            catch (Exception jj)
            {
                // Any exception from opening, querying, casting or serializing lands here. Its
                // message becomes the response text, and the empty LE_SecuenciaPaso lists are what
                // gets returned.
                LE_SecuenciaPaso.ERespuesta = Pasa_Respuesta_P("01", jj.Message);
                Ls_Retorna = "@" + JsonConvert.SerializeObject(LE_SecuenciaPaso) + "%";
                return Ls_Retorna;
            }
            finally
            {
                // This runs after each return above, including the early "02" return. Closing a
                // connection that never opened does not throw, so this is also harmless when Open
                // itself failed.
                MyConnection.Close();
            }
        }
    }
}
