/*
 * Takes JSON frames, turns each into its own entity with Newtonsoft.Json, and writes the entity's
 * lists of rows into matching tables through OleDb. All five public methods follow the same path.
 * Each parses the frame, opens a connection from MyConnectionString and starts one transaction. It
 * then runs one INSERT per row through a single reused command, with the SQL built into the class
 * member MySQL, and finally commits and answers "00" with "OK". A row whose error message contains
 * SInsert or SDuplicate is skipped and the batch goes on; any other insert error rolls back and
 * answers "01". Every answer string is built by Pasa_Respuesta_C and returned as is.
 */
using System;
using System.Globalization;
using System.Data.OleDb;

namespace WSV001
{
    public partial class WWS_DB
    {

        // Duplica las comillas simples para que un texto no altere la sentencia SQL
        private static string Escapa(string ls_Valor)
        {
            // A null value comes back as null; every other value has each single quote doubled, so
            // it's becomes it''s, which the SQL literal reads back as one quote. Nothing else is
            // changed, so callers still wrap the result in quotes themselves.
            return ls_Valor == null ? null : ls_Valor.Replace("'", "''");
        }

        /// <summary>
        /// Stores a return frame: the reg3013 header list first, then eight more lists, each in the
        /// fixed order below and all inside one transaction. ii_EBase is not read here. The answer
        /// is "30" for an unreadable frame, "01" for a database or processing error, and "00" only
        /// after commit.
        /// </summary>
        public String Pasa_DEV(E_Base ii_EBase, String ii_Entrada)
        {
            long li_Row = 0;
            string ls_Salida = "";

            E_Devolucion E_Devolucion = new E_Devolucion();
            // A JSON syntax or type mismatch lands in the catch below and answers before any
            // connection is opened. A frame that is the literal null deserializes to null without
            // throwing; the first foreach then throws inside the outer try and the answer is "01".
            try { E_Devolucion = Newtonsoft.Json.JsonConvert.DeserializeObject<E_Devolucion>(ii_Entrada); }
            catch (Exception)
            {
                // Code "30" is used only for frames that fail to parse; every failure after this
                // point answers "01".
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Devolucion", ref ls_Salida);
                return ls_Salida;
            }

            bool lb_SubDetalle = false;

            // Abre la conexion de base de datos
            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    li_Row = 0;
                    // Open must come before BeginTransaction, and the command is bound to tran so
                    // that every insert in every loop below belongs to one unit that a single
                    // Rollback undoes.
                    connection.Open();
                    OleDbTransaction tran;
                    tran = connection.BeginTransaction();
                    OleDbCommand cmd = connection.CreateCommand();
                    cmd.Transaction = tran;
                    // If a list property is null, this foreach throws, and the outer catch turns
                    // that into "01".
                    foreach (E_reg3013 L in E_Devolucion.Lreg3013)
                    {
                        // Values go in by position with no column list, so their order and count
                        // must follow the column order of reg3013. Text fields are trimmed and
                        // then quoted through Escapa. Trim runs first, so a null text field throws
                        // here, outside the inner try, and ends in the outer catch. Dates use
                        // yyyy/MM/dd HH:mm:ss and numbers use the invariant culture: 1234.5 is
                        // always written as 1234.5, whereas a culture with a comma separator would
                        // give 1234,5, which SQL would read as two values.
                        MySQL = "insert reg3013 values ('" + Escapa(L.compania_3013.Trim()) + @"','" + Escapa(L.sec_ent_3013.Trim()) + @"','" + Escapa(L.doc_ent_3013.Trim()) + @"','" + L.fecha_3013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.tipo_doc_3013.Trim()) + @"','" + Escapa(L.proveedor_3013.Trim()) + @"','" + Escapa(L.vendedor_3013.Trim()) + @"','" + Escapa(L.zona_3013.Trim()) + @"','" + Escapa(L.empleado_3013.Trim()) + @"','" + Escapa(L.moneda_3013.Trim()) + @"'," + L.tasa_3013.ToString(CultureInfo.InvariantCulture) + @",'" + Escapa(L.auto_cxp_3013.Trim()) + @"','" + Escapa(L.contado_3013.Trim()) + @"','" + Escapa(L.che_npieza_3013.Trim()) + @"','" + Escapa(L.salida_3013.Trim()) + @"','" + Escapa(L.statu_3013.Trim()) + @"','" + Escapa(L.audito_3013.Trim()) + @"','" + Escapa(L.traspaso_3013.Trim()) + @"','" + Escapa(L.apli_impuesto_3013.Trim()) + @"','" + Escapa(L.n_aprobacion_3013.Trim()) + @"','" + L.fecha_llega_3013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.sec_cxp_3013.Trim()) + @"','" + Escapa(L.doc_cxp_3013.Trim()) + @"','" + Escapa(L.sec_ord_3013.Trim()) + @"','" + Escapa(L.doc_ord_3013.Trim()) + @"','" + Escapa(L.sec_coc_3013.Trim()) + @"','" + Escapa(L.doc_coc_3013.Trim()) + @"'," + L.dia_vence_3013.ToString() + "," + L.descuento_3013.ToString(CultureInfo.InvariantCulture) + "," + L.impuesto_3013.ToString(CultureInfo.InvariantCulture) + "," + L.valor_3013.ToString(CultureInfo.InvariantCulture) + "," + L.abono_3013.ToString(CultureInfo.InvariantCulture) + "," + L.valor_re_3013.ToString(CultureInfo.InvariantCulture) + "," + L.valor_cxp_3013.ToString(CultureInfo.InvariantCulture) + "," + L.cant_art_3013.ToString(CultureInfo.InvariantCulture) + ",'" + Escapa(L.rnc_3013.Trim()) + @"','" + Escapa(L.com_fis_3013.Trim()) + @"','" + Escapa(L.a_impuesto_3013.Trim()) + @"','" + Escapa(L.m_costo_real_3013.Trim()) + @"','" + Escapa(L.m_cr_ent_auto_3013.Trim()) + @"','" + Escapa(L.m_cr_ent_manu_3013.Trim()) + @"','" + Escapa(L.m_cs_ent_manu_3013.Trim()) + @"','" + L.fecha_fac_3013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.creado_por_3013.Trim()) + @"','" + L.fecha_cre_3013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.modifi_por_3013.Trim()) + @"','" + L.fecha_mod_3013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"')";
                        // The same command object serves every row of every list; only CommandText
                        // changes between executions.
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            // The message is upper-cased before searching, so SInsert and
                            // SDuplicate can only match if they are upper case themselves.
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            // A hit is taken to mean the row is already stored, so the row is
                            // skipped and the transaction stays open for the rest. A frame resent
                            // after a full success therefore still ends in "00".
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            // Any other error undoes every row inserted so far, from all lists. A
                            // failure inside Rollback itself is swallowed so the error answer is
                            // still produced.
                            try { tran.Rollback(); } catch { };
                            // The client receives the upper-cased message st, not the provider's
                            // original text.
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    // Line rows for the header go to reg3013a. n_linea_3013a and the quantity and
                    // cost fields are written bare, so they reach SQL as numbers; only text and
                    // dates are quoted.
                    foreach (E_reg3013a L in E_Devolucion.Lreg3013a)
                    {
                        MySQL = "insert reg3013a values ('" + Escapa(L.compania_3013a.Trim()) + @"','" + Escapa(L.sec_ent_3013a.Trim()) + @"','" + Escapa(L.doc_ent_3013a.Trim()) + @"'," + L.n_linea_3013a.ToString() + ",'" + Escapa(L.articulo_3013a.Trim()) + @"','" + Escapa(L.almacen_3013a.Trim()) + @"','" + Escapa(L.t_unidad_m_3013a.Trim()) + @"'," + L.cant_art_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_pro_c_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_pro_vn_3013a.ToString(CultureInfo.InvariantCulture) + ",'" + Escapa(L.t_unidad_l_3013a.Trim()) + @"'," + L.cant_art_l_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_pro_cl_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_pro_vnl_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.impuesto_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.importe_3013a.ToString(CultureInfo.InvariantCulture) + ",'" + Escapa(L.imp_inclu_precio_3013a.Trim()) + @"','" + L.fecha_v_3013a.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"'," + L.costo_real_m_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_real_vnm_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_real_l_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_real_vnl_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_sug_m_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_sug_vnm_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_sug_l_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.costo_sug_vnl_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.factor_real_3013a.ToString(CultureInfo.InvariantCulture) + "," + L.factor_sug_3013a.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    foreach (E_reg3013j L in E_Devolucion.Lreg3013j)
                    {
                        // Rows for reg3013j carry the same three-part key as the header plus a
                        // line number, then one timestamp and several trimmed text fields.
                        MySQL = "insert reg3013j values ('" + Escapa(L.compania_3013j.Trim()) + @"','" + Escapa(L.sec_ent_3013j.Trim()) + @"','" + Escapa(L.doc_ent_3013j.Trim()) + @"'," + L.n_linea_3013j.ToString() + ",'" + Escapa(L.maquina_3013j.Trim()) + @"','" + Escapa(L.empleado_3013j.Trim()) + @"','" + L.fecha_3013j.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.tipo_razon_3013j.Trim()) + @"','" + Escapa(L.accion_3013j.Trim()) + @"','" + Escapa(L.prog_usado_3013j.Trim()) + @"','" + Escapa(L.razon_3013j.Trim()) + @"','" + Escapa(L.autoriza_3013j.Trim()) + @"')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    // reg3014c rows link an entry line (n_linea_e) to an exit document and its
                    // line (n_linea_s) with an amount. Both line numbers are unquoted numeric
                    // values.
                    foreach (E_reg3014c L in E_Devolucion.Lreg3014c)
                    {
                        MySQL = "insert reg3014c values ('" + Escapa(L.compania_3014c.Trim()) + @"','" + Escapa(L.sec_ent_3014c.Trim()) + @"','" + Escapa(L.doc_ent_3014c.Trim()) + @"'," + L.n_linea_e_3014c.ToString() + ",'" + Escapa(L.sec_sal_3014c.Trim()) + @"','" + Escapa(L.doc_sal_3014c.Trim()) + @"'," + L.n_linea_s_3014c.ToString() + "," + L.valor_3014c.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3014g L in E_Devolucion.Lreg3014g)
                    {
                        // Only the key, the line number and two invariant-culture amounts are
                        // written for reg3014g.
                        MySQL = "insert reg3014g values ('" + Escapa(L.compania_3014g.Trim()) + @"','" + Escapa(L.sec_ent_3014g.Trim()) + @"','" + Escapa(L.doc_ent_3014g.Trim()) + @"'," + L.n_linea_3014g.ToString() + "," + L.importe_dev_3014g.ToString(CultureInfo.InvariantCulture) + "," + L.impuesto_dev_3014g.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3014e L in E_Devolucion.Lreg3014e)
                    {
                        // Three key groups are written: the entry, the exit and a second entry
                        // (the _a fields), each followed by its line number, then the quantity.
                        // The literal after sec_ent_a_3014e is an ordinary string rather than a
                        // verbatim one, which makes no difference for these characters.
                        MySQL = "insert reg3014e values ('" + Escapa(L.compania_3014e.Trim()) + @"','" + Escapa(L.sec_ent_3014e.Trim()) + @"','" + Escapa(L.doc_ent_3014e.Trim()) + @"'," + L.n_linea_e_3014e.ToString() + ",'" + Escapa(L.sec_sal_3014e.Trim()) + @"','" + Escapa(L.doc_sal_3014e.Trim()) + @"'," + L.n_linea_s_3014e.ToString() + ",'" + Escapa(L.sec_ent_a_3014e.Trim()) + "','" + Escapa(L.doc_ent_a_3014e.Trim()) + @"'," + L.n_linea_ea_3014e.ToString() + "," + L.cant_art_3014e.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3013h L in E_Devolucion.Lreg3013h)
                    {
                        // Free-text comment lines go to reg3013h. Escapa is the only treatment the
                        // comment text gets, so a quote inside it is doubled rather than ending
                        // the literal.
                        MySQL = "insert reg3013h values ('" + Escapa(L.compania_3013h.Trim()) + @"','" + Escapa(L.sec_ent_3013h.Trim()) + @"','" + Escapa(L.doc_ent_3013h.Trim()) + @"'," + L.n_linea_3013h.ToString() + ",'" + Escapa(L.comenta_3013h.Trim()) + @"')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3014f L in E_Devolucion.Lreg3014f)
                    {
                        // reg3014f has no numeric columns; all five values are quoted text.
                        MySQL = "insert reg3014f values ('" + Escapa(L.compania_3014f.Trim()) + @"','" + Escapa(L.sec_ent_3014f.Trim()) + @"','" + Escapa(L.doc_ent_3014f.Trim()) + @"','" + Escapa(L.sec_cxc_3014f.Trim()) + @"','" + Escapa(L.doc_cxc_3014f.Trim()) + @"')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3014d L in E_Devolucion.Lreg3014d)
                    {
                        // reg3014d rows end with one invariant-culture amount after six quoted
                        // text values.
                        MySQL = "insert reg3014d values ('" + Escapa(L.compania_3014d.Trim()) + @"','" + Escapa(L.sec_ent_3014d.Trim()) + @"','" + Escapa(L.doc_ent_3014d.Trim()) + @"','" + Escapa(L.sec_sal_3014d.Trim()) + @"','" + Escapa(L.doc_sal_3014d.Trim()) + @"','" + Escapa(L.tipo_dev_3014d.Trim()) + @"'," + L.valor_3014d.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    // Commit is reached only when every list has been fully processed, with
                    // skipped duplicates counted as success. Rows from this call are not committed
                    // before this point.
                    tran.Commit();
                    Pasa_Respuesta_C("00", "OK", ref ls_Salida);
                    return ls_Salida;
                }
                catch (Exception ex)
                {
                    // This handler catches failures outside the per-row handlers: a failed Open,
                    // BeginTransaction or Commit, a null list, or a null field reached by Trim. It
                    // answers "01" with the raw message, which is not upper-cased as in the
                    // per-row path.
                    Pasa_Respuesta_C("01", ex.Message, ref ls_Salida);
                    return ls_Salida;
                }
            }
        }
        /// <summary>
        /// Stores geoposition entries in reg2003x, one insert per entry within one transaction, and
        /// uses the same answer codes as the other methods.
        /// </summary>
        public String Pasa_Geo(E_Base ii_EBase, String ii_Entrada)
        {
            long li_Row = 0;
            string ls_Salida = "";

            E_Geoposicionamiento E_Geoposicionamiento = new E_Geoposicionamiento();
            // A frame that fails to parse answers "30" with its own message and never opens a
            // connection.
            try { E_Geoposicionamiento = Newtonsoft.Json.JsonConvert.DeserializeObject<E_Geoposicionamiento>(ii_Entrada); }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Geoposicionamiento", ref ls_Salida);
                return ls_Salida;
            }

            bool lb_SubDetalle = false;

            // Abre la conexion de base de datos
            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {

                try
                {
                    li_Row = 0;
                    // The sequence is the same as in the other methods: open, begin the
                    // transaction, then bind the one command to it before the loop.
                    connection.Open();
                    OleDbTransaction tran;
                    tran = connection.BeginTransaction();
                    OleDbCommand cmd = connection.CreateCommand();

                    cmd.Transaction = tran;
                    foreach (E_reg2003x L in E_Geoposicionamiento.Lreg2003x)
                    {
                        // Latitude, longitude and altitude are taken as text: they are trimmed,
                        // escaped and quoted rather than formatted as numbers. The timestamp uses
                        // the same invariant yyyy/MM/dd HH:mm:ss pattern as every other date here.
                        MySQL = "insert reg2003x values ('" + Escapa(L.compania_2003x.Trim()) + @"','" + Escapa(L.vendedor_2003x.Trim()) + @"','" + L.fecha_2003x.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.latitud_2003x.Trim()) + @"','" + Escapa(L.longitud_2003x.Trim()) + @"','" + Escapa(L.altitud_2003x.Trim()) + @"')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            // A duplicate point is skipped, so sending the same positions twice
                            // leaves one copy and still answers "00".
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }

                    // A frame with an empty list still opens the connection, commits an empty
                    // transaction and answers "00".
                    tran.Commit();
                    Pasa_Respuesta_C("00", "OK", ref ls_Salida);
                    return ls_Salida;
                }
                catch (Exception ex)
                {
                    Pasa_Respuesta_C("01", ex.Message, ref ls_Salida);
                    return ls_Salida;
                }
            }
        }
        /// <summary>
        /// Stores client photos in reg2005yb. The image bytes travel as a binary parameter while
        /// the other values are still placed in the SQL text.
        /// </summary>
        public String Pasa_EF(E_Base ii_EBase, String ii_Entrada)
        {
            long li_Row = 0;
            string ls_Salida = "";

            E_EnviaFoto E_EnviaFoto = new E_EnviaFoto();
            try { E_EnviaFoto = Newtonsoft.Json.JsonConvert.DeserializeObject<E_EnviaFoto>(ii_Entrada); }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Envia Foto", ref ls_Salida);
                return ls_Salida;
            }

            bool lb_SubDetalle = false;
            // Marks whether the single image parameter has been added to the shared command yet;
            // it becomes false at the first row.
            bool lb_First = true;

            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    li_Row = 0;
                    connection.Open();
                    OleDbTransaction tran;
                    tran = connection.BeginTransaction();
                    OleDbCommand cmd = connection.CreateCommand();

                    // Cargar los registros en la base de datos
                    cmd.Transaction = tran;
                    foreach (E_reg2005yb L in E_EnviaFoto.Lreg2005yb)
                    {
                        // Unlike the other inserts, this one names its columns, so the values
                        // follow that list and not the table order. The ? placeholder takes the
                        // photo bytes from the command's one parameter. Text fields are not
                        // trimmed here. A null field passes through Escapa as null, and C# string
                        // concatenation turns it into an empty literal ''.
                        MySQL = @"insert into reg2005yb (compania_2005yb,  cliente_2005yb,  comentario_2005yb,  foto_2005yb, creado_por_2005yb, fecha_cre_2005yb)  values ('" + Escapa(L.compania_2005yb) + @"','" + Escapa(L.cliente_2005yb) + @"','" + Escapa(L.comentario_2005yb) + @"',?,'" + Escapa(L.creado_por_2005yb) + @"','" + L.fecha_cre_2005yb.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"')";
                        // OleDb binds ? placeholders by position, so the name @Imagen only serves
                        // to find the parameter again on later rows. The first row creates it as
                        // LongVarBinary sized to its byte length. Later rows replace Value and
                        // Size: a 20480-byte photo after a 512-byte one sets Size to 20480. A null
                        // photo throws on Length before the inner try and reaches the outer catch.
                        if (lb_First) { lb_First = false; OleDbParameter photoParameter = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, L.foto_2005yb.Length); photoParameter.Value = L.foto_2005yb; cmd.Parameters.Add(photoParameter); }
                        else { cmd.Parameters["@Imagen"].Value = L.foto_2005yb; cmd.Parameters["@Imagen"].Size = L.foto_2005yb.Length; }
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            // On a duplicate the parameter keeps this row's bytes, but the next
                            // row overwrites them before executing, so nothing carries over.
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    // Commit covers every photo row that did not fail; a single non-duplicate
                    // failure earlier would already have rolled back all of them.
                    tran.Commit();
                    Pasa_Respuesta_C("00", "OK", ref ls_Salida);
                    return ls_Salida;
                }
                catch (Exception ex)
                {
                    Pasa_Respuesta_C("01", ex.Message, ref ls_Salida);
                    return ls_Salida;
                }
            }
        }
        /// <summary>
        /// Stores general records in two tables, reg0503 then reg0503a, within one transaction, and
        /// uses the same answer codes as the other methods.
        /// </summary>
        public String Pasa_RG(E_Base ii_EBase, String ii_Entrada)
        {

            long li_Row = 0;
            string ls_Salida = "";

            E_RG E_RG = new E_RG();
            // An unreadable frame answers "30" and leaves the database untouched.
            try { E_RG = Newtonsoft.Json.JsonConvert.DeserializeObject<E_RG>(ii_Entrada); }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Registros Generales", ref ls_Salida);
                return ls_Salida;
            }

            bool lb_SubDetalle = false;

            // Abre la conexion de base de datos
            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    li_Row = 0;
                    connection.Open();
                    OleDbTransaction tran;
                    tran = connection.BeginTransaction();
                    OleDbCommand cmd = connection.CreateCommand();

                    cmd.Transaction = tran;
                    foreach (E_reg0503 L in E_RG.Lreg0503)
                    {
                        // Ten values go in by position: trimmed, escaped text and three timestamps
                        // in the invariant pattern, so the table's column order must match
                        // exactly.
                        MySQL = "insert reg0503 values ('" + Escapa(L.compania_0503.Trim()) + @"','" + L.fecha_0503.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.usuario_0503.Trim()) + @"','" + Escapa(L.tipo_msg_0503.Trim()) + @"','" + Escapa(L.dirigido_a_0503.Trim()) + @"','" + Escapa(L.descr_0503.Trim()) + @"','" + Escapa(L.creado_por_0503.Trim()) + @"','" + L.fecha_cre_0503.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.modifi_por_0503.Trim()) + @"','" + L.fecha_mod_0503.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    // reg0503a rows are inserted after every reg0503 row has gone in; a
                    // non-duplicate failure here also undoes those earlier reg0503 rows.
                    foreach (E_reg0503a L in E_RG.Lreg0503a)
                    {
                        // Five values per row: three trimmed, escaped text fields and one
                        // timestamp, placed in the table's column order.
                        MySQL = "insert reg0503a values ('" + Escapa(L.compania_0503a.Trim()) + @"','" + Escapa(L.usuario_0503a.Trim()) + @"','" + L.fecha_0503a.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.tipo_msg_0503a.Trim()) + @"','" + Escapa(L.descr_0503a.Trim()) + "')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    // Commit happens only after both lists have gone through without a
                    // non-duplicate error.
                    tran.Commit();
                    Pasa_Respuesta_C("00", "OK", ref ls_Salida);
                    return ls_Salida;
                }
                catch (Exception ex)
                {
                    Pasa_Respuesta_C("01", ex.Message, ref ls_Salida);
                    return ls_Salida;
                }
            }
        }
        /// <summary>
        /// Stores a delivery frame: a reg3211 header, reg3211a lines, reg3211h comments and
        /// reg3211x signatures, inserted in that order within one transaction. The signature is
        /// sent as a binary parameter in the same way as the photo in Pasa_EF.
        /// </summary>
        public String Pasa_EM(E_Base ii_EBase, String ii_Entrada)
        {
            long li_Row = 0;
            string ls_Salida = "";
            E_Entrega E_Entrega = new E_Entrega();
            // As in the other methods, only a deserialization exception answers "30"; everything
            // after it answers "01" or "00".
            try { E_Entrega = Newtonsoft.Json.JsonConvert.DeserializeObject<E_Entrega>(ii_Entrada); }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Entrega", ref ls_Salida);
                return ls_Salida;
            }

            bool lb_SubDetalle = false;

            // Abre la conexion de base de datos
            using (OleDbConnection connection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    li_Row = 0;
                    connection.Open();
                    OleDbTransaction tran;
                    tran = connection.BeginTransaction();
                    OleDbCommand cmd = connection.CreateCommand();

                    // Cargar los registros generales
                    cmd.Transaction = tran;
                    foreach (E_reg3211 L in E_Entrega.Lreg3211)
                    {
                        // The header holds two document pairs, the _em pair and the _des pair,
                        // plus status text, a quantity and audit stamps, all placed in the table's
                        // column order.
                        MySQL = "insert reg3211 values ('" + Escapa(L.compania_3211.Trim()) + @"','" + Escapa(L.sec_em_3211.Trim()) + @"','" + Escapa(L.doc_em_3211.Trim()) + "','" + Escapa(L.sec_des_3211.Trim()) + @"','" + Escapa(L.doc_des_3211.Trim()) + "','" + L.fecha_3211.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.salida_3211.Trim()) + @"','" + Escapa(L.statu_3211.Trim()) + @"'," + L.cant_art_3211.ToString(CultureInfo.InvariantCulture) + ",'" + Escapa(L.creado_por_3211.Trim()) + @"','" + L.fecha_cre_3211.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + @"','" + Escapa(L.modifi_por_3211.Trim()) + @"','" + L.fecha_mod_3211.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }

                    }
                    foreach (E_reg3211a L in E_Entrega.Lreg3211a)
                    {
                        // Line rows carry the line number and quantity as bare numeric values; the
                        // article code is trimmed and quoted.
                        MySQL = "insert reg3211a values ('" + Escapa(L.compania_3211a.Trim()) + @"','" + Escapa(L.sec_em_3211a.Trim()) + @"','" + Escapa(L.doc_em_3211a.Trim()) + @"'," + L.n_linea_3211a.ToString() + ",'" + Escapa(L.articulo_3211a.Trim()) + @"'," + L.cant_art_l_3211a.ToString(CultureInfo.InvariantCulture) + ")";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    foreach (E_reg3211h L in E_Entrega.Lreg3211h)
                    {
                        // Comment text is escaped so quotes inside it do not end the literal.
                        MySQL = "insert reg3211h values ('" + Escapa(L.compania_3211h.Trim()) + @"','" + Escapa(L.sec_em_3211h.Trim()) + @"','" + Escapa(L.doc_em_3211h.Trim()) + @"'," + L.n_linea_3211h.ToString() + ",'" + Escapa(L.comenta_3211h.Trim()) + "')";
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                            lb_SubDetalle = true;
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }

                    // Declared only here because the image parameter is added to cmd when the
                    // reg3211x rows begin. The three earlier loops run with an empty parameter
                    // list, which fits their SQL having no ? placeholder.
                    bool lb_First = true;
                    foreach (E_reg3211x L in E_Entrega.Lreg3211x)
                    {
                        // The column list names only four columns, and the signature bytes fill
                        // the ? placeholder. These text values are escaped but not trimmed, so a
                        // null becomes ''.
                        MySQL = @"insert into reg3211x (compania_3211x,  sec_em_3211x,  doc_em_3211x,  firma_3211x)  values ('" + Escapa(L.compania_3211x) + @"','" + Escapa(L.sec_em_3211x) + @"','" + Escapa(L.doc_em_3211x) + @"',?)";
                        // The first signature creates @Imagen as LongVarBinary sized to its
                        // length; each later one replaces Value and Size. A null signature throws
                        // on Length before the inner try, and the outer catch answers "01".
                        if (lb_First) { lb_First = false; OleDbParameter signatureParameter = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, L.firma_3211x.Length); signatureParameter.Value = L.firma_3211x; cmd.Parameters.Add(signatureParameter); }
                        else { cmd.Parameters["@Imagen"].Value = L.firma_3211x; cmd.Parameters["@Imagen"].Size = L.firma_3211x.Length; }
                        cmd.CommandText = MySQL;
                        try
                        {
                            li_Row = cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string st = ex.Message.ToString().ToUpper();
                            string st1 = st.ToUpper().Trim();
                            int i1 = st1.IndexOf(SInsert);
                            int i2 = st1.IndexOf(SDuplicate);
                            if (i1 >= 0 || i2 >= 0) { continue; }
                            try { tran.Rollback(); } catch { };
                            Pasa_Respuesta_C("01", st, ref ls_Salida);
                            return ls_Salida;
                        }
                    }
                    // Commit covers all four lists together. Any non-duplicate error in any of
                    // them has already rolled back and returned, so this point is reached only on
                    // full success.
                    tran.Commit();
                    Pasa_Respuesta_C("00", "OK", ref ls_Salida);
                    return ls_Salida;
                }
                catch (Exception ex)
                {
                    // Errors outside the per-row handlers come back here with the raw exception
                    // message and code "01".
                    Pasa_Respuesta_C("01", ex.Message, ref ls_Salida);
                    return ls_Salida;
                }
            }
        }
    }
}
