/*
 * Reads rows changed within a date range for one company from an OLE DB database, using four
 * public methods on the partial WWS_DB class. Each method maps the rows into typed entity lists
 * and returns them as a JSON string wrapped as "@" + json + "%". Each method builds two
 * containers: a result container that is filled and returned with code "00", and an error
 * container that stays empty and is returned with "02" when the main query finds no rows, or "01"
 * with the exception message when anything throws. All four methods write the shared MySQL field
 * and connect through MyConnectionString. Lee_Art_Record runs three queries in a row on one
 * command and one DataTable.
 */
using GEN_19N;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Web.Services;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Returns reg3001i rows for ii_EBase.compania whose fecha_mod_3001i lies in the range. The
        /// using block disposes the connection on every exit path, including the early returns
        /// inside it.
        /// </summary>
        public string Lee_Vehiculos(
            E_Base ii_EBase,
            string ii_Entrada,
            DateTime ii_Fecha_Ini,
            DateTime ii_Fecha_Fin
            )
        {
            // Result container; it is serialized only when the loop below finishes without an
            // exception.
            E_Vehiculos oT_Vehiculos = new E_Vehiculos();
            oT_Vehiculos.EBase = new E_Base();
            oT_Vehiculos.ERespuesta = new E_Respuesta();
            oT_Vehiculos.Lreg3001i = new List<E_reg3001i>();

            // Error container with an empty list, so "02" and "01" replies carry no partially read
            // rows even if mapping stops midway.
            E_Vehiculos oT_Vehiculos_e = new E_Vehiculos();
            oT_Vehiculos_e.EBase = new E_Base();
            oT_Vehiculos_e.ERespuesta = new E_Respuesta();
            oT_Vehiculos_e.Lreg3001i = new List<E_reg3001i>();
            string aa_Strea = ii_Entrada.ToString().Trim();
            string aa_Datos = "";

            try
            {
                DataTable dt = new DataTable("DT01");

                using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
                {
                    connection.Open();
                    // The dates are written into the SQL text in invariant culture as "yyyy/MM/dd
                    // HH:mm:ss", so the server's culture does not change the literal. BETWEEN
                    // includes both bounds. The company goes through the single "?" placeholder.
                    MySQL = "select *  "
                            + "from reg3001i  "
                            + "where compania_3001i = ? and  "
                            + "      fecha_mod_3001i between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                    OleDbCommand command = connection.CreateCommand();
                    command.CommandText = MySQL;
                    // OLE DB binds "?" placeholders by position, not by name, so the order of
                    // AddWithValue calls must follow the order of "?" in the SQL. A null compania
                    // is sent as an empty string and then matches only rows with an empty company.
                    command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da.SelectCommand = command;

                    // Fill uses the connection already opened above and leaves it open afterwards.
                    da.Fill(dt);

                    long aa_nRows = dt.Rows.Count;

                    // An empty result is reported as code "02" rather than as an empty success.
                    if (aa_nRows <= 0)
                    {
                        oT_Vehiculos_e.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Despacho Modificado");
                        aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vehiculos_e) + "%";
                        return aa_Datos;
                    }

                    GEN_19N.Lib_19N oGen = new GEN_19N.Lib_19N();

                    // 019.- Bucle por los Detalle
                    for (int i = 0; i < aa_nRows; i++)
                    {
                        // Text columns go through ToString().Trim(), so a DBNull becomes "". The
                        // direct (int), (DateTime) and (decimal) casts need a non-null value of
                        // exactly that CLR type. Otherwise they throw InvalidCastException, and
                        // the catch turns the whole call into a "01" reply.
                        E_reg3001i oT_Vehiculo = new E_reg3001i();
                        oT_Vehiculo.compania_3001i = dt.Rows[i]["compania_3001i"].ToString().Trim();
                        oT_Vehiculo.vehiculo_3001i = dt.Rows[i]["vehiculo_3001i"].ToString().Trim();
                        oT_Vehiculo.descr_3001i = dt.Rows[i]["descr_3001i"].ToString().Trim();
                        oT_Vehiculo.placa_3001i = dt.Rows[i]["placa_3001i"].ToString().Trim();
                        oT_Vehiculo.marca_3001i = dt.Rows[i]["marca_3001i"].ToString().Trim();
                        oT_Vehiculo.modelo_3001i = dt.Rows[i]["modelo_3001i"].ToString().Trim();
                        oT_Vehiculo.chasi_3001i = dt.Rows[i]["chasi_3001i"].ToString().Trim();
                        oT_Vehiculo.matricula_3001i = dt.Rows[i]["matricula_3001i"].ToString().Trim();
                        oT_Vehiculo.tipo_3001i = dt.Rows[i]["tipo_3001i"].ToString().Trim();
                        oT_Vehiculo.categoria_3001i = dt.Rows[i]["categoria_3001i"].ToString().Trim();
                        oT_Vehiculo.grupo_3001i = dt.Rows[i]["grupo_3001i"].ToString().Trim();
                        oT_Vehiculo.chofer_3001i = dt.Rows[i]["chofer_3001i"].ToString().Trim();
                        oT_Vehiculo.ano_3001i = (int)dt.Rows[i]["ano_3001i"];
                        oT_Vehiculo.fecha_compra_3001i = (DateTime)dt.Rows[i]["fecha_compra_3001i"];
                        oT_Vehiculo.statu_3001i = dt.Rows[i]["statu_3001i"].ToString().Trim();
                        oT_Vehiculo.cometario_1_3001i = dt.Rows[i]["cometario_1_3001i"].ToString().Trim();
                        oT_Vehiculo.cometario_2_3001i = dt.Rows[i]["cometario_2_3001i"].ToString().Trim();
                        oT_Vehiculo.peso_min_3001i = (decimal)dt.Rows[i]["peso_min_3001i"];
                        oT_Vehiculo.peso_max_3001i = (decimal)dt.Rows[i]["peso_max_3001i"];
                        oT_Vehiculo.volumen_min_3001i = (decimal)dt.Rows[i]["volumen_min_3001i"];
                        oT_Vehiculo.volumen_max_3001i = (decimal)dt.Rows[i]["volumen_max_3001i"];
                        oT_Vehiculo.creado_por_3001i = dt.Rows[i]["creado_por_3001i"].ToString().Trim();
                        oT_Vehiculo.fecha_cre_3001i = (DateTime)dt.Rows[i]["fecha_cre_3001i"];
                        oT_Vehiculo.modifi_por_3001i = dt.Rows[i]["modifi_por_3001i"].ToString().Trim();
                        oT_Vehiculo.fecha_mod_3001i = (DateTime)dt.Rows[i]["fecha_mod_3001i"];

                        oT_Vehiculos.Lreg3001i.Add(oT_Vehiculo);
                    }

                    // Code "00" is set only after every row has been mapped.
                    oT_Vehiculos.ERespuesta = Pasa_Respuesta_P("00", "OK");
                    aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vehiculos) + "%";
                    return aa_Datos;
                }
            }
            catch (System.Exception EE)
            {
                // Any exception from opening, querying or mapping ends here, and its message
                // becomes the reply text.
                oT_Vehiculos_e.ERespuesta = Pasa_Respuesta_P("01", EE.Message);
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vehiculos_e) + "%";
                return aa_Datos;
            }
        }
        /// <summary>
        /// Builds one reply from three queries: article records (reg3004), their observation lines
        /// (reg3004a) and reg3002e rows, all filtered by company and modification range. Only the
        /// first query can produce the "02" reply. The connection is opened inside the try and
        /// closed in finally.
        /// </summary>
        public string Lee_Art_Record(
            E_Base ii_EBase,
            string ii_Entrada,
            DateTime ii_Fecha_Ini,
            DateTime ii_Fecha_Fin
            )
        {
            // One DataTable is reused for all three queries and is cleared between them.
            DataTable dt = new DataTable("DT01");
            OleDbConnection connection = new OleDbConnection(MyConnectionString);

            E_Record_Art oT_Art = new E_Record_Art();
            oT_Art.EBase = new E_Base();
            oT_Art.ERespuesta = new E_Respuesta();
            oT_Art.Lreg3004 = new List<E_reg3004>();
            oT_Art.Lreg3004a = new List<E_reg3004a>();
            oT_Art.Lreg3002e = new List<E_reg3002e>();

            E_Record_Art oT_Art_e = new E_Record_Art();
            oT_Art_e.EBase = new E_Base();
            oT_Art_e.ERespuesta = new E_Respuesta();
            oT_Art_e.Lreg3004 = new List<E_reg3004>();
            oT_Art_e.Lreg3004a = new List<E_reg3004a>();
            oT_Art_e.Lreg3002e = new List<E_reg3002e>();

            string aa_Strea = ii_Entrada.ToString().Trim();
            string aa_Datos = "";

            try
            {
                connection.Open();
                // Joins reg3004 to reg3003 by company and article, and reg3003 to reg3001g by
                // company and group. This keeps only articles whose group belongs to the
                // aa_ggrupo_3001g value. The three "?" stand, in order, for compania_3004,
                // compania_3001g and ggrupo_3001g. Results are sorted by article code.
                MySQL = "select reg3004.*  "
                            +"from reg3004, reg3003, reg3001g " 
                            +"where compania_3003  = compania_3004 and "
                            +"      articulo_3003 = articulo_3004 and "
                            +"      compania_3003 = compania_3001g and "
                            +"      grupo_3003    = grupo_3001g    and "
                            +"      compania_3004 = ? and "
                            +"      compania_3001g = ? and "
                            +"      ggrupo_3001g  = ? and "
                            +"      fecha_mod_3004 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) 
                            + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' " 
                            + "order by articulo_3004 ";
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = MySQL;
                // These three parameters must stay in the same order as the three "?" in the query
                // above.
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                command.Parameters.AddWithValue("?", aa_ggrupo_3001g ?? "");
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = command;

                da.Fill(dt);

                long aa_nRows = dt.Rows.Count;

                
                // With no matching articles, the method returns "02" here, and the observation and
                // reg3002e queries never run.
                if (aa_nRows <= 0)
                {
                    oT_Art_e.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Articulo Modificado");
                    aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Art_e) + "%";
                    return aa_Datos;
                }
                for (int i = 0; i < aa_nRows; i++)
                {
                    // Maps each article record the same way as the other methods: trimmed strings,
                    // and DateTime casts that throw on a null or a different type.
                    E_reg3004 oT_Record = new E_reg3004();
                    oT_Record.compania_3004 = dt.Rows[i]["compania_3004"].ToString().Trim();
                    oT_Record.articulo_3004 = dt.Rows[i]["articulo_3004"].ToString().Trim();
                    oT_Record.tipo_record_3004 = dt.Rows[i]["tipo_record_3004"].ToString().Trim();
                    oT_Record.fecha_3004 = (DateTime)dt.Rows[i]["fecha_3004"];
                    oT_Record.empleado_dig_3004 = dt.Rows[i]["empleado_dig_3004"].ToString().Trim();
                    oT_Record.descr_3004 = dt.Rows[i]["descr_3004"].ToString().Trim();
                    oT_Record.statu_3004 = dt.Rows[i]["statu_3004"].ToString().Trim();
                    oT_Record.creado_por_3004 = dt.Rows[i]["creado_por_3004"].ToString().Trim();
                    oT_Record.fecha_cre_3004 = (DateTime)dt.Rows[i]["fecha_cre_3004"];
                    oT_Record.modifi_por_3004 = dt.Rows[i]["modifi_por_3004"].ToString().Trim();
                    oT_Record.fecha_mod_3004 = (DateTime)dt.Rows[i]["fecha_mod_3004"];

                    oT_Art.Lreg3004.Add(oT_Record);
                }
                // Takes reg3004a lines whose company, article, record type and date match a
                // reg3004 row. The filter is only the company and the parent's fecha_mod_3004
                // range. This query has no join to reg3003 or reg3001g, so its rows are not
                // limited to the group used by the first query.
                MySQL = "select reg3004a.*  "
                + "from reg3004, reg3004a " 
                + "where compania_3004a = compania_3004 and  "
                + "      articulo_3004a = articulo_3004 and "
                + "      tipo_record_3004a = tipo_record_3004 and "
                + "      fecha_3004a = fecha_3004 and "
                + "      compania_3004 = ? and "
                + "      fecha_mod_3004 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Clear removes the rows but keeps the columns from the previous Fill. The next
                // Fill adds the new result's columns next to them, and lookups by column name
                // still find the right values.
                try { dt.Clear(); }
                catch (Exception) { }
                command.CommandText = MySQL;
                // The new query has a single "?". Clearing first drops the three earlier values,
                // which would otherwise stay bound to the command.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                // A new adapter is created over the same command, which now carries the new text
                // and parameters.
                da = new OleDbDataAdapter();
                da.SelectCommand = command;

                da.Fill(dt);

                aa_nRows = dt.Rows.Count;

                // There is no empty check here; zero observation rows just leave Lreg3004a empty,
                // and the reply can still be "00".
                for (int i = 0; i < aa_nRows; i++)
                {
                    E_reg3004a oT_Obs = new E_reg3004a();
                    // compania_3004a is not read into the object; only article, record type, date,
                    // line number and text are copied.
                    oT_Obs.articulo_3004a = dt.Rows[i]["articulo_3004a"].ToString().Trim();
                    oT_Obs.tipo_record_3004a = dt.Rows[i]["tipo_record_3004a"].ToString().Trim();
                    oT_Obs.fecha_3004a = (DateTime)dt.Rows[i]["fecha_3004a"];
                    oT_Obs.n_linea_3004a = (int)dt.Rows[i]["n_linea_3004a"];
                    oT_Obs.observacion_3004a = dt.Rows[i]["observacion_3004a"].ToString().Trim();
                    oT_Art.Lreg3004a.Add(oT_Obs);
                }
                // The reg3002e rows are selected only by company and their own fecha_mod_3002e
                // range; they are not linked to the articles read above.
                MySQL = "select *  "
                + "from reg3002e " 
                + "where compania_3002e = ? and  "
                + "      fecha_mod_3002e between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // Same reset as before: rows go, columns stay, and the single company parameter
                // replaces the previous one.
                try { dt.Clear(); }
                catch (Exception) { }
                command.CommandText = MySQL;
                command.Parameters.Clear();
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                da = new OleDbDataAdapter();
                da.SelectCommand = command;

                da.Fill(dt);

                aa_nRows = dt.Rows.Count;

                // As with the observations, an empty result leaves Lreg3002e empty without
                // changing the reply code.
                for (int i = 0; i < aa_nRows; i++)
                {
                    E_reg3002e oT_Record = new E_reg3002e();
                    oT_Record.tipo_record_3002e = dt.Rows[i]["tipo_record_3002e"].ToString().Trim();
                    oT_Record.descr_3002e = dt.Rows[i]["descr_3002e"].ToString().Trim();
                    oT_Record.grupo_3002e = dt.Rows[i]["grupo_3002e"].ToString().Trim();
                    oT_Record.efectividad_3002e = dt.Rows[i]["efectividad_3002e"].ToString().Trim();
                    oT_Record.statu_3002e = dt.Rows[i]["statu_3002e"].ToString().Trim();
                    oT_Record.creado_por_3002e = dt.Rows[i]["creado_por_3002e"].ToString().Trim();
                    oT_Record.fecha_cre_3002e = (DateTime)dt.Rows[i]["fecha_cre_3002e"];
                    oT_Record.modifi_por_3002e = dt.Rows[i]["modifi_por_3002e"].ToString().Trim();
                    oT_Record.fecha_mod_3002e = (DateTime)dt.Rows[i]["fecha_mod_3002e"];

                    oT_Art.Lreg3002e.Add(oT_Record);
                }

                // "00" is reached only after all three queries and all three mapping loops have
                // succeeded.
                oT_Art.ERespuesta = Pasa_Respuesta_P("00", "OK");
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Art) + "%";
                return aa_Datos;
                   
            }
            catch (System.Exception EE)
            {
                // If the second or third query fails, the error container is returned. Articles
                // already read into oT_Art are not included in the reply.
                oT_Art_e.ERespuesta = Pasa_Respuesta_P("01", EE.Message);
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Art_e) + "%";
                return aa_Datos;
            }
            finally
            {
                // Runs after the return value is computed, both on success and after the catch.
                // Closing a connection that never opened does nothing.
                connection.Close();
            }
        }
        /// <summary>
        /// Returns reg2003 rows for the company whose fecha_mod_2003 lies in the range. It follows
        /// the same pattern as the other methods: one positional company parameter, "02" when
        /// empty, "01" on exception.
        /// </summary>
        public string Lee_Vendedores(
            E_Base ii_EBase,
            string ii_Entrada,
            DateTime ii_Fecha_Ini,
            DateTime ii_Fecha_Fin
            )
        {
            DataTable dt = new DataTable("DT01");
            OleDbConnection connection = new OleDbConnection(MyConnectionString);

            E_Vendedores oT_Vendedores = new E_Vendedores();
            oT_Vendedores.EBase = new E_Base();
            oT_Vendedores.ERespuesta = new E_Respuesta();
            oT_Vendedores.Lreg2003 = new List<E_reg2003>();

            E_Vendedores oT_Vendedores_e = new E_Vendedores();
            oT_Vendedores_e.EBase = new E_Base();
            oT_Vendedores_e.ERespuesta = new E_Respuesta();
            oT_Vendedores_e.Lreg2003 = new List<E_reg2003>();

            string aa_Strea = ii_Entrada.ToString().Trim();
            string aa_Datos = "";

            try
            {
                connection.Open();
                // Only the company is a parameter; the two range bounds are invariant-culture
                // literals, and BETWEEN includes both ends.
                MySQL = "select reg2003.* " 
                +"from reg2003 " 
                +"where compania_2003 = ? and  "
                +"      fecha_mod_2003 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' ";
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = MySQL;
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = command;

                da.Fill(dt);

                long aa_nRows = dt.Rows.Count;

                // Zero rows gives code "02" with an empty Lreg2003.
                if (aa_nRows <= 0)
                {
                    oT_Vendedores_e.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Vendedores");
                    aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vendedores_e) + "%";
                    return aa_Datos;
                }

                for (int i = 0; i < aa_nRows; i++)
                {
                    E_reg2003 oT_Vendedor = new E_reg2003();
                    // All text columns are trimmed, and DBNull becomes an empty string.
                    oT_Vendedor.compania_2003 = dt.Rows[i]["compania_2003"].ToString().Trim();
                    oT_Vendedor.vendedor_2003 = dt.Rows[i]["vendedor_2003"].ToString().Trim();
                    oT_Vendedor.nombre_2003 = dt.Rows[i]["nombre_2003"].ToString().Trim();
                    oT_Vendedor.direc_2003 = dt.Rows[i]["direc_2003"].ToString().Trim();
                    oT_Vendedor.pais_2003 = dt.Rows[i]["pais_2003"].ToString().Trim();
                    oT_Vendedor.provincia_2003 = dt.Rows[i]["provincia_2003"].ToString().Trim();
                    oT_Vendedor.municipio_2003 = dt.Rows[i]["municipio_2003"].ToString().Trim();
                    oT_Vendedor.seccion_2003 = dt.Rows[i]["seccion_2003"].ToString().Trim();
                    oT_Vendedor.paraje_2003 = dt.Rows[i]["paraje_2003"].ToString().Trim();
                    oT_Vendedor.zona_2003 = dt.Rows[i]["zona_2003"].ToString().Trim();
                    oT_Vendedor.tipo_2003 = dt.Rows[i]["tipo_2003"].ToString().Trim();
                    oT_Vendedor.cedula_2003 = dt.Rows[i]["cedula_2003"].ToString().Trim();
                    oT_Vendedor.rnc_2003 = dt.Rows[i]["rnc_2003"].ToString().Trim();
                    oT_Vendedor.telefono_2003 = dt.Rows[i]["telefono_2003"].ToString().Trim();
                    // The four percentage and amount columns are cast straight to decimal. A null
                    // value or a column of another numeric type throws, and the whole reply
                    // becomes "01".
                    oT_Vendedor.por_comi_2003 = (decimal)dt.Rows[i]["por_comi_2003"];
                    oT_Vendedor.valor_comi_2003 = (decimal)dt.Rows[i]["valor_comi_2003"];
                    oT_Vendedor.statu_2003 = dt.Rows[i]["statu_2003"].ToString().Trim();
                    oT_Vendedor.if_nomina_2003 = dt.Rows[i]["if_nomina_2003"].ToString().Trim();
                    oT_Vendedor.empleado_2003 = dt.Rows[i]["empleado_2003"].ToString().Trim();
                    oT_Vendedor.clasifica_2003 = dt.Rows[i]["clasifica_2003"].ToString().Trim();
                    oT_Vendedor.grupo_2003 = dt.Rows[i]["grupo_2003"].ToString().Trim();
                    oT_Vendedor.tipo_com_2003 = dt.Rows[i]["tipo_com_2003"].ToString().Trim();
                    oT_Vendedor.por_retencion_2003 = (decimal)dt.Rows[i]["por_retencion_2003"];
                    oT_Vendedor.por_comi_esp_2003 = (decimal)dt.Rows[i]["por_comi_esp_2003"];
                    oT_Vendedor.comando_2003 = dt.Rows[i]["comando_2003"].ToString().Trim();
                    oT_Vendedor.creado_por_2003 = dt.Rows[i]["creado_por_2003"].ToString().Trim();
                    oT_Vendedor.fecha_cre_2003 = (DateTime)dt.Rows[i]["fecha_cre_2003"];
                    oT_Vendedor.modifi_por_2003 = dt.Rows[i]["modifi_por_2003"].ToString().Trim();
                    oT_Vendedor.fecha_mod_2003 = (DateTime)dt.Rows[i]["fecha_mod_2003"];

                    oT_Vendedores.Lreg2003.Add(oT_Vendedor);
                }

                // The success reply carries every mapped row.
                oT_Vendedores.ERespuesta = Pasa_Respuesta_P("00", "OK");
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vendedores) + "%";
                return aa_Datos;
            }
            catch (System.Exception EE)
            {
                // The message of the exception that stopped the read becomes the reply
                // description.
                oT_Vendedores_e.ERespuesta = Pasa_Respuesta_P("01", EE.Message);
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Vendedores_e) + "%";
                return aa_Datos;
            }
            finally
            {
                // Closes the connection on every path; the DataTable and command are left to the
                // garbage collector.
                connection.Close();
            }
        }

        /// <summary>
        /// Returns reg3001a rows for the company whose fecha_mod_3001a lies in the range. Unlike
        /// the other three methods, its container holds the reply code in its own respuesta and
        /// descr_respu fields and does not go through Pasa_Respuesta_P.
        /// </summary>
        public string Lee_Unidad_Articulo(
            E_Base ii_EBase,
            string ii_Entrada,
            DateTime ii_Fecha_Ini,
            DateTime ii_Fecha_Fin
            )
        {
            DataTable dt = new DataTable("DT01");
            OleDbConnection connection = new OleDbConnection(MyConnectionString);

            // Only the list is created here. The containers get no EBase or ERespuesta, so the
            // JSON shows whatever defaults E_Unidad_Art gives those members.
            E_Unidad_Art oT_Unidad_Art = new E_Unidad_Art();
            oT_Unidad_Art.Lreg3001a = new List<E_reg3001a>();

            E_Unidad_Art oT_Unidad_Art_e = new E_Unidad_Art();
            oT_Unidad_Art_e.Lreg3001a = new List<E_reg3001a>();

            string aa_Strea = ii_Entrada.ToString().Trim();
            string aa_Datos = "";

            try
            {
                connection.Open();
                // Single-table query with one "?" for the company, and range literals in the same
                // invariant format as the other methods.
                MySQL = "select reg3001a.* "
                +"from reg3001a "
                +"where compania_3001a = ? and  "
                +"      fecha_mod_3001a between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "' ";
                OleDbCommand command = connection.CreateCommand();
                command.CommandText = MySQL;
                command.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = command;

                da.Fill(dt);

                long aa_nRows = dt.Rows.Count;

                // An empty result sets "02" and a fixed text straight on the error container.
                if (aa_nRows <= 0)
                {
                    oT_Unidad_Art_e.respuesta = "02";
                    oT_Unidad_Art_e.descr_respu = "No Tiene Unidades";
                    aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Unidad_Art_e) + "%";
                    return aa_Datos;
                }

                for (int i = 0; i < aa_nRows; i++)
                {
                    // The two DateTime casts are the only conversions that can throw here, which
                    // happens when the column is null or holds another type; all other columns are
                    // trimmed strings.
                    E_reg3001a oT_Unidad_A = new E_reg3001a();
                    oT_Unidad_A.compania_3001a = dt.Rows[i]["compania_3001a"].ToString().Trim();
                    oT_Unidad_A.t_unidad_3001a = dt.Rows[i]["t_unidad_3001a"].ToString().Trim();
                    oT_Unidad_A.descr_3001a = dt.Rows[i]["descr_3001a"].ToString().Trim();
                    oT_Unidad_A.unidad_3001a = dt.Rows[i]["unidad_3001a"].ToString().Trim();
                    oT_Unidad_A.considera_3001a = dt.Rows[i]["considera_3001a"].ToString().Trim();
                    oT_Unidad_A.statu_3001a = dt.Rows[i]["statu_3001a"].ToString().Trim();
                    oT_Unidad_A.creado_por_3001a = dt.Rows[i]["creado_por_3001a"].ToString().Trim();
                    oT_Unidad_A.fecha_cre_3001a = (DateTime)dt.Rows[i]["fecha_cre_3001a"];
                    oT_Unidad_A.modifi_por_3001a = dt.Rows[i]["modifi_por_3001a"].ToString().Trim();
                    oT_Unidad_A.fecha_mod_3001a = (DateTime)dt.Rows[i]["fecha_mod_3001a"];

                    oT_Unidad_Art.Lreg3001a.Add(oT_Unidad_A);
                }

                // The success code and text are set directly on the result container, just before
                // it is serialized.
                oT_Unidad_Art.respuesta = "00";
                oT_Unidad_Art.descr_respu = "OK";
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Unidad_Art) + "%";
                return aa_Datos;
            }
            catch (System.Exception EE)
            {
                // The exception message goes into descr_respu with code "01", and the list stays
                // empty.
                oT_Unidad_Art_e.respuesta = "01";
                oT_Unidad_Art_e.descr_respu = EE.Message;
                aa_Datos = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(oT_Unidad_Art_e) + "%";
                return aa_Datos;
            }
            finally
            {
                connection.Close();
            }
        }

    }
}
