/*
 * Moves data between a JSON text format and an OLE DB database for the WWS_DB class. Pasa_DES
 * parses a dispatch payload and inserts its header, line, signature and comment rows inside one
 * transaction. Insert errors whose text contains SInsert or SDuplicate are skipped so the batch
 * goes on, and reg3207a lines also get an update. Existe_Doc3017 tells whether a reg3017 entry
 * exists. Lee_inv_3017 and Lee_Precio_Venta read inventory and price rows and return JSON framed
 * as "@...%" with a code of 00, 01 or 02. Three of the methods keep their SQL in the class member
 * MySQL, and every query goes through Agrega_Parametro.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.OleDb;
using System.Globalization;
using System.Data;
using Newtonsoft.Json;


namespace WSV001
{
    public partial class WWS_DB
    {
        private static void Agrega_Parametro(OleDbCommand ii_cmd, string ii_Nombre, object ii_Valor)
        {
            ii_cmd.Parameters.AddWithValue(ii_Nombre, ii_Valor ?? "");
        }

        /// <summary>
        /// Returns the string that Pasa_Respuesta_C builds from a code and a description. Sections
        /// run in a fixed order: headers reg3207, lines reg3207a, signatures reg3207x, comments
        /// reg3207h. One command object and one transaction are reused throughout, and a commit
        /// happens only after all four loops finish.
        /// </summary>
        public string Pasa_DES(E_Base ii_EBase, string ii_Entrada)
        {    long Afectado;
            E_Despacho lDataEntrada = new E_Despacho();
            string Mensaje = "";

            //=========================================================================================
            // Las Posibles Respuestas son 
            //  00 = Ok, 
            //  01 = Error En BD (No Pudo Inserta o Actualiza) 
            //  30 = No Pudo Interpretar Trama De Solicitud De Disponibilidad
            //=========================================================================================
            try
            {
                // Any JSON parse failure returns code 30 before a connection is opened. A payload
                // of null, or a missing list, does not fail here; it later fails with a null
                // reference inside the outer try and comes back as 01.
                lDataEntrada = JsonConvert.DeserializeObject<E_Despacho>(ii_Entrada);
            }
            catch (Exception mException)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Despacho", ref Mensaje);
                return Mensaje;
            }

            bool mAfecto = false;
            //============================================================================
            using (OleDbConnection myConnection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    Afectado = 0;
                    myConnection.Open();
                    // Every insert and update below is enlisted in ltr, so an unmatched error
                    // rolls back rows that earlier iterations already wrote in this call.
                    OleDbTransaction ltr = myConnection.BeginTransaction();
                    OleDbCommand cmd = myConnection.CreateCommand();
                    cmd.Transaction = ltr;

                    //==============================================================================
                    //  Grabar o Modificar Cabecera Despacho
                    //=============================================================================

                    //----------------------------------------------------------------
                    foreach (E_reg3207 hDoc in lDataEntrada.Lreg3207)
                    {
                        
                        // The insert has no column list, so the 16 parameters must follow the
                        // physical column order of reg3207. A string field that is null throws at
                        // its Trim call before Agrega_Parametro can replace it, and the outer
                        // catch reports 01. Dates are formatted with the current culture, so "/"
                        // becomes that culture's date separator; the read methods below pass
                        // InvariantCulture instead.
                        MySQL = "insert reg3207 values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        cmd.CommandText = MySQL;
                        // Parameters from the previous row or section would otherwise stay bound
                        // and shift the positional markers.
                        cmd.Parameters.Clear();
                        Agrega_Parametro(cmd, "@compania_3207", hDoc.compania_3207.Trim());
                        Agrega_Parametro(cmd, "@sec_des_3207", hDoc.sec_des_3207.Trim());
                        Agrega_Parametro(cmd, "@doc_des_3207", hDoc.doc_des_3207.Trim());
                        Agrega_Parametro(cmd, "@fecha_3207", hDoc.fecha_3207.ToString("yyyy/MM/dd HH:mm:ss"));
                        Agrega_Parametro(cmd, "@tipo_doc_3207", hDoc.tipo_doc_3207.Trim());
                        Agrega_Parametro(cmd, "@vehiculo_3207", hDoc.vehiculo_3207.Trim());
                        Agrega_Parametro(cmd, "@chofer_3207", hDoc.chofer_3207.Trim());
                        Agrega_Parametro(cmd, "@empleado_3207", hDoc.empleado_3207.Trim());
                        Agrega_Parametro(cmd, "@statu_3207", hDoc.statu_3207.Trim());
                        Agrega_Parametro(cmd, "@sec_sal_3207", hDoc.sec_sal_3207.Trim());
                        Agrega_Parametro(cmd, "@doc_sal_3207", hDoc.doc_sal_3207.Trim());
                        Agrega_Parametro(cmd, "@cant_art_3207", hDoc.cant_art_3207);
                        Agrega_Parametro(cmd, "@creado_por_3207", hDoc.creado_por_3207.Trim());
                        Agrega_Parametro(cmd, "@fecha_cre_3207", hDoc.fecha_cre_3207.ToString("yyyy/MM/dd HH:mm:ss"));
                        Agrega_Parametro(cmd, "@modifi_por_3207", hDoc.modifi_por_3207.Trim());
                        Agrega_Parametro(cmd, "@fecha_mod_3207", hDoc.fecha_mod_3207.ToString("yyyy/MM/dd HH:mm:ss"));
                        try
                        {
                            Afectado = cmd.ExecuteNonQuery();
                            mAfecto = true;
                        }
                        catch (System.Exception mException)
                        {
                            // The message is uppercased so it can be searched for the SInsert and
                            // SDuplicate texts. Error_Mysql is only a trimmed copy of the same
                            // text.
                            string mm_error = mException.Message.ToString().ToUpper();
                            string Error_Mysql = mm_error.ToUpper().Trim();
                            int I_Insert = 0, I_Duplicate = 0;
                            I_Insert = Error_Mysql.IndexOf(SInsert);
                            I_Duplicate = Error_Mysql.IndexOf(SDuplicate);
                            // A match means the row is treated as already present. It is skipped
                            // and the transaction stays open for the next row. Any other error
                            // ends the whole call with 01 and the uppercased message.
                            if (I_Insert >= 0 || I_Duplicate >= 0)
                            {
                                continue;
                            }
                            else
                            {
                                // The rollback has its own empty catch, so a failed rollback
                                // cannot hide the original database error that goes into the
                                // reply.
                                try { ltr.Rollback(); }
                                catch (System.Exception) { }
                                Pasa_Respuesta_C("01", mm_error, ref Mensaje);
                                return Mensaje;
                            }
                        }
                    }
                    //----------------------------------------------------------------
                    foreach (E_reg3207a hDoc in lDataEntrada.Lreg3207a)
                    {
                        // Eight positional values in reg3207a column order. The key used by the
                        // fallback update is company, sec_des, doc_des and n_linea.
                        MySQL = "insert reg3207a values (?,?,?,?,?,?,?,?)";
                        cmd.CommandText = MySQL;
                        cmd.Parameters.Clear();
                        Agrega_Parametro(cmd, "@compania_3207a", hDoc.compania_3207a.Trim());
                        Agrega_Parametro(cmd, "@sec_des_3207a", hDoc.sec_des_3207a.Trim());
                        Agrega_Parametro(cmd, "@doc_des_3207a", hDoc.doc_des_3207a.Trim());
                        Agrega_Parametro(cmd, "@n_linea_3207a", hDoc.n_linea_3207a);
                        Agrega_Parametro(cmd, "@articulo_3207a", hDoc.articulo_3207a.Trim());
                        Agrega_Parametro(cmd, "@almacen_3207a", hDoc.almacen_3207a.Trim());
                        Agrega_Parametro(cmd, "@cant_art_l_3207a", hDoc.cant_art_l_3207a);
                        Agrega_Parametro(cmd, "@entrega_mercancia_3207a", hDoc.entrega_mercancia_3207a.Trim());
                        try
                        {
                            Afectado = cmd.ExecuteNonQuery();
                            mAfecto = true;
                        }
                        catch (System.Exception mException)
                        {
                            string mm_error = mException.Message.ToString().ToUpper();
                            string Error_Mysql = mm_error.ToUpper().Trim();
                            int I_Insert = 0, I_Duplicate = 0;
                            I_Insert = Error_Mysql.IndexOf(SInsert);
                            I_Duplicate = Error_Mysql.IndexOf(SDuplicate);

                            // This update runs after any insert failure, before the error text is
                            // checked. It rewrites the article, warehouse, quantity and delivery
                            // fields of the line that has the same four-part key. The SET values
                            // are bound first and the WHERE keys after, to match the order of the
                            // ? markers.
                            MySQL = " update reg3207a "
                                 + " set articulo_3207a = ?, "
                                 + " almacen_3207a = ?, "
                                 + " cant_art_l_3207a = ?, "
                                 + " entrega_mercancia_3207a = ? "
                                 + " where compania_3207a = ? "
                                 + " and  sec_des_3207a = ? "
                                 + " and  doc_des_3207a = ? "
                                 + " and  n_linea_3207a = ?";
                            cmd.CommandText = MySQL;
                            cmd.Parameters.Clear();
                            Agrega_Parametro(cmd, "@articulo_3207a", hDoc.articulo_3207a.Trim());
                            Agrega_Parametro(cmd, "@almacen_3207a", hDoc.almacen_3207a.Trim());
                            Agrega_Parametro(cmd, "@cant_art_l_3207a", hDoc.cant_art_l_3207a);
                            Agrega_Parametro(cmd, "@entrega_mercancia_3207a", hDoc.entrega_mercancia_3207a.Trim());
                            Agrega_Parametro(cmd, "@compania_3207a", hDoc.compania_3207a.Trim());
                            Agrega_Parametro(cmd, "@sec_des_3207a", hDoc.sec_des_3207a.Trim());
                            Agrega_Parametro(cmd, "@doc_des_3207a", hDoc.doc_des_3207a.Trim());
                            Agrega_Parametro(cmd, "@n_linea_3207a", hDoc.n_linea_3207a);
                            // This call is not inside the inner try. If the update itself throws,
                            // control jumps to the outer catch, which returns 01 without calling
                            // Rollback.
                            Afectado = cmd.ExecuteNonQuery();
                            
                            // On a duplicate-type error the update stands and the loop moves on.
                            // On any other error the rollback below also undoes the update just
                            // made.
                            if (I_Insert >= 0 || I_Duplicate >= 0)
                            {
                                continue;
                            }
                            else
                            {
                                try { ltr.Rollback(); }
                                catch (System.Exception) { }
                                Pasa_Respuesta_C("01", mm_error, ref Mensaje);
                                return Mensaje;
                            }
                        }
                    }
                    //----------------------------------------------------------------
                    bool mNuevo = true;
                    // Parameters are cleared once before this loop rather than per row, because
                    // this section builds them on the first row and reuses them by name
                    // afterwards.
                    cmd.Parameters.Clear();
                    foreach (E_reg3207x hDoc in lDataEntrada.Lreg3207x)
                    {
                        // Unlike the other sections, this insert names its columns. The payload
                        // fields sec_em_3207x and doc_em_3207x fill the columns sec_sal_3207x and
                        // doc_sal_3207x.
                        MySQL = "insert into reg3207x (compania_3207x,  sec_sal_3207x,  doc_sal_3207x,  firma_3207x)  "
                        + "  values (?,?,?,?)";
                        // The first row creates the four parameters in column order, with the
                        // signature bytes as a LongVarBinary whose Size is the array length. A
                        // null firma_3207x throws at .Length and is reported as 01 by the outer
                        // catch.
                        if (mNuevo)
                        {
                            mNuevo = false;
                            Agrega_Parametro(cmd, "@compania_3207x", hDoc.compania_3207x);
                            Agrega_Parametro(cmd, "@sec_sal_3207x", hDoc.sec_em_3207x);
                            Agrega_Parametro(cmd, "@doc_sal_3207x", hDoc.doc_em_3207x);
                            OleDbParameter Imagen = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, hDoc.firma_3207x.Length);
                            Imagen.Value = hDoc.firma_3207x;
                            cmd.Parameters.Add(Imagen);
                        }
                        else
                        {
                            // Later rows only overwrite the values of the existing parameters, so
                            // order and count stay the same. The ?? "" matches what
                            // Agrega_Parametro does on the first row, and Size is reset so each
                            // row's full byte array is sent.
                            cmd.Parameters["@compania_3207x"].Value = hDoc.compania_3207x ?? "";
                            cmd.Parameters["@sec_sal_3207x"].Value = hDoc.sec_em_3207x ?? "";
                            cmd.Parameters["@doc_sal_3207x"].Value = hDoc.doc_em_3207x ?? "";
                            cmd.Parameters["@Imagen"].Value = hDoc.firma_3207x;
                            cmd.Parameters["@Imagen"].Size = hDoc.firma_3207x.Length;
                        }
                        // CommandText has to be set on every pass because cmd still holds the
                        // reg3207a text, or its fallback update text, from the previous section.
                        cmd.CommandText = MySQL;
                        try
                        {
                            Afectado = cmd.ExecuteNonQuery();
                        }
                        catch (System.Exception mException)
                        {
                            string mm_error = mException.Message.ToString().ToUpper();
                            string Error_Mysql = mm_error.ToUpper().Trim();
                            int I_Insert = 0, I_Duplicate = 0;
                            I_Insert = Error_Mysql.IndexOf(SInsert);
                            I_Duplicate = Error_Mysql.IndexOf(SDuplicate);
                            // The same skip-or-abort rule as the other sections. A duplicate
                            // signature is ignored and the remaining signatures are still
                            // inserted.
                            if (I_Insert >= 0 || I_Duplicate >= 0)
                            {
                                continue;
                            }
                            else
                            {
                                try { ltr.Rollback(); }
                                catch (System.Exception) { }
                                Pasa_Respuesta_C("01", mm_error, ref Mensaje);
                                return Mensaje;
                            }
                        }
                    }
                    //----------------------------------------------------------------
                    foreach (E_reg3207h hDoc in lDataEntrada.Lreg3207h)
                    {
                        // Five positional values in reg3207h column order, one comment row per
                        // line number.
                        MySQL = "insert reg3207h values (?,?,?,?,?)";
                        cmd.CommandText = MySQL;
                        cmd.Parameters.Clear();
                        Agrega_Parametro(cmd, "@compania_3207h", hDoc.compania_3207h.Trim());
                        Agrega_Parametro(cmd, "@sec_des_3207h", hDoc.sec_des_3207h.Trim());
                        Agrega_Parametro(cmd, "@doc_des_3207h", hDoc.doc_des_3207h.Trim());
                        Agrega_Parametro(cmd, "@n_linea_3207h", hDoc.n_linea_3207h);
                        Agrega_Parametro(cmd, "@comenta_3207h", hDoc.comenta_3207h.Trim());
                        try
                        {
                            Afectado = cmd.ExecuteNonQuery();
                            mAfecto = true;
                        }
                        catch (System.Exception mException)
                        {
                            string mm_error = mException.Message.ToString().ToUpper();
                            string Error_Mysql = mm_error.ToUpper().Trim();
                            int I_Insert = 0, I_Duplicate = 0;
                            I_Insert = Error_Mysql.IndexOf(SInsert);
                            I_Duplicate = Error_Mysql.IndexOf(SDuplicate);
                            if (I_Insert >= 0 || I_Duplicate >= 0)
                            {
                                continue;
                            }
                            else
                            {
                                try { ltr.Rollback(); }
                                catch (System.Exception) { }
                                Pasa_Respuesta_C("01", mm_error, ref Mensaje);
                                return Mensaje;
                            }
                        }
                    }
                    //=========================================================
                    ltr.Commit();

                    // Code 00 is returned after the commit even when every row was skipped as a
                    // duplicate or all four lists were empty.
                    Pasa_Respuesta_C("00", "OK", ref Mensaje);
                    return Mensaje;
                }
                catch (System.Exception mException)
                {
                    // This catch receives failures from opening the connection, starting the
                    // transaction, null fields or lists, the reg3207a fallback update and the
                    // commit. The message keeps its original case here, unlike the 01 replies
                    // built inside the loops.
                    Pasa_Respuesta_C("01", mException.Message, ref Mensaje);
                    return Mensaje;
                }
            }
        }
        // verificar si existe en la tabla

        public bool Existe_Doc3017(string ii_compania,
                         string ii_sec_ent_3017,
                         string ii_doc_ent_3017)
        {
            // Returns true only when reg3017 has a row with this company and entry key whose
            // trimmed sec and doc values are both non-empty. Database errors are thrown to the
            // caller instead of being turned into false. A null sec or doc argument throws at
            // ToString before the try block.
            DataTable dt = new DataTable("DT01");
            OleDbConnection myConnection = new OleDbConnection(MyConnectionString);
            string MySQL = "";
            //Limpiar Espacios en blanco
            ii_sec_ent_3017 = ii_sec_ent_3017.ToString().Trim();
            ii_doc_ent_3017 = ii_doc_ent_3017.ToString().Trim();

            // An empty key after trimming returns false without opening the connection. The
            // connection object is still created above, but it is never opened in that case.
            if (ii_sec_ent_3017 == "" || ii_doc_ent_3017 == "")
            { return false; }

            //===============================================================

            try
            {
                myConnection.Open();
                MySQL = "select sec_ent_3017, doc_ent_3017  from reg3017 "
                + " where compania_3017 = ? "
                + " and  sec_ent_3017  = ?   "
                + " and  doc_ent_3017  = ?";
                OleDbCommand cmd = myConnection.CreateCommand();
                cmd.CommandText = MySQL;
                // The company value is not trimmed, unlike the two key values. A null company is
                // bound as "".
                Agrega_Parametro(cmd, "@compania_3017", ii_compania);
                Agrega_Parametro(cmd, "@sec_ent_3017", ii_sec_ent_3017);
                Agrega_Parametro(cmd, "@doc_ent_3017", ii_doc_ent_3017);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                if (da.SelectCommand == null) { return false; }
                da.Fill(dt);
                long nRow = dt.Rows.Count;
                if (nRow <= 0)
                {                    
                    ii_sec_ent_3017 = "";
                    ii_doc_ent_3017 = "";
                }
                int nLinea = 0;
                for (int i = 0; i < nRow; i++)
                {
                    nLinea += 1;
                    E_reg3017 vDoc = new E_reg3017();
                    // Stored values are trimmed again before the emptiness check. The first row
                    // that passes returns true, and the finally block still closes the connection.
                    vDoc.sec_ent_3017 = dt.Rows[i]["sec_ent_3017"].ToString().Trim();
                    vDoc.doc_ent_3017 = dt.Rows[i]["doc_ent_3017"].ToString().Trim();
                    if (vDoc.sec_ent_3017 != "" && vDoc.doc_ent_3017 != "")
                        return true;
                }
            }
            catch (Exception mException)
            {
                // A bare throw keeps the original stack trace. Callers see the provider exception,
                // not a false result.
                throw;
            }
            finally
            {
                myConnection.Close();
            }
            return false;
        }

        /// <summary>
        /// Builds one E_Inventario as JSON framed between "@" and "%". Lreg3017 holds stock lines
        /// from every warehouse that reg0188 assigns to ii_EBase.vendedor. Lreg0188 holds the
        /// seller's reg0188 rows modified between the two dates. Codes: 00 success, 02 no stock
        /// rows, 01 any exception. ii_Entrada must not be null, because its ToString call runs
        /// outside the try.
        /// </summary>
        public string Lee_inv_3017(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            string lSalida;
            DataTable dt = new DataTable("DT01");
            OleDbConnection myConnection = new OleDbConnection(MyConnectionString);
            E_Inventario lResp_reg3017 = new E_Inventario();

            // All four lists start empty rather than null, so the JSON always has arrays. Lreg3019
            // and Lreg3019a are never filled and always serialize as [].
            lResp_reg3017.Lreg3017 = new List<E_reg3017>();
            lResp_reg3017.Lreg0188 = new List<E_reg0188>();
            lResp_reg3017.Lreg3019 = new List<E_reg3019>();
            lResp_reg3017.Lreg3019a = new List<E_reg3019a>();

            // lInventario_TMP is the reply for the 02 and 01 cases. It carries only empty lists,
            // so partial results from lResp_reg3017 never leak into an error reply.
            E_Inventario lInventario_TMP = new E_Inventario();
            lInventario_TMP.Lreg3017 = new List<E_reg3017>();
            lInventario_TMP.Lreg0188 = new List<E_reg0188>();
            lInventario_TMP.Lreg3019 = new List<E_reg3019>();
            lInventario_TMP.Lreg3019a = new List<E_reg3019a>();
            string lEntrada = ii_Entrada.ToString().Trim();


            //===============================================================

            try
            {
                myConnection.Open();
                // The EXISTS subquery is correlated on company and warehouse. A stock row
                // qualifies when any reg0188 row for the same company and warehouse names this
                // seller. No company parameter is bound here, so qualifying rows from every
                // company are returned, ordered by warehouse and then article.
                MySQL = "select *  from reg3017 "
                + " where exists ( "
                + " select * from reg0188 "
                + "  where compania_0188 = compania_3017 "
                + "  and  almacen_0188 = almacen_3017 "
                + "  and  vendedor_0188 = ?) order by almacen_3017, articulo_3017 ";
                OleDbCommand cmd = myConnection.CreateCommand();
                cmd.CommandText = MySQL;
                Agrega_Parametro(cmd, "@vendedor_0188", ii_EBase.vendedor);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                long nRow = dt.Rows.Count;
                if (nRow <= 0)
                {
                    lResp_reg3017 = new E_Inventario();
                    lResp_reg3017.Lreg3017 = new List<E_reg3017>();
                    // With no stock the reply is "02". It uses lInventario_TMP, whose lists are empty but not
                    // null, so the JSON shows empty arrays and the reg0188 query never runs.
                    lInventario_TMP.respuesta = "02";
                    lInventario_TMP.descr_respu = "No Puede Buscar INV 3017";
                    lSalida = "@" + JsonConvert.SerializeObject(lInventario_TMP) + "%";
                    return lSalida;
                }

                for (int i = 0; i < nRow; i++)
                {
                    E_reg3017 vDoc = new E_reg3017();
                    vDoc.compania_3017 = dt.Rows[i]["compania_3017"].ToString().Trim();
                    vDoc.sec_ent_3017 = dt.Rows[i]["sec_ent_3017"].ToString().Trim();
                    vDoc.doc_ent_3017 = dt.Rows[i]["doc_ent_3017"].ToString().Trim();
                    // These are direct unboxing casts. The provider must return exactly int,
                    // decimal and DateTime, and a DBNull or any other numeric type throws
                    // InvalidCastException, which becomes a 01 reply.
                    vDoc.n_linea_3017 = (int)dt.Rows[i]["n_linea_3017"];
                    vDoc.articulo_3017 = dt.Rows[i]["articulo_3017"].ToString().Trim();
                    vDoc.almacen_3017 = dt.Rows[i]["almacen_3017"].ToString().Trim();
                    vDoc.t_unidad_3017 = dt.Rows[i]["t_unidad_3017"].ToString().Trim();
                    vDoc.cant_art_3017 = (decimal)dt.Rows[i]["cant_art_3017"];
                    // The real-cost field is always set to 1 in the reply, whatever the table
                    // holds.
                    vDoc.costo_real_m_3017 = 1;
                    vDoc.fecha_v_3017 = (DateTime)dt.Rows[i]["fecha_v_3017"];
                    lResp_reg3017.Lreg3017.Add(vDoc);
                }
                // BETWEEN is inclusive at both ends. Rows whose fecha_mod_0188 equals ii_Fecha_Ini
                // or ii_Fecha_Fin are included, and the dates are bound as invariant-culture
                // "yyyy/MM/dd HH:mm:ss" strings.
                MySQL = "select *  from reg0188 "
                + " where compania_0188 = ? "
                + " and  vendedor_0188 = ? "
                + " and  fecha_mod_0188 between ? and ? ";
                // Clear removes only rows. The table keeps the reg3017 columns, Fill adds the
                // reg0188 columns beside them, and the loop below reads only reg0188 column names.
                try { dt.Clear(); }
                catch (Exception) { }
                cmd.CommandText = MySQL;
                // The same command object is reused, so the single seller parameter from the first
                // query must go. The new order is company, seller, start and end, matching the
                // four markers.
                cmd.Parameters.Clear();
                Agrega_Parametro(cmd, "@compania_0188", ii_EBase.compania);
                Agrega_Parametro(cmd, "@vendedor_0188", ii_EBase.vendedor);
                Agrega_Parametro(cmd, "@fecha_ini_0188", ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                Agrega_Parametro(cmd, "@fecha_fin_0188", ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                // Zero reg0188 rows is not an error. The reply is still 00 with an empty Lreg0188,
                // as long as stock rows were found.
                nRow = dt.Rows.Count;

                for (int i = 0; i < nRow; i++)
                {
                    E_reg0188 vDoc = new E_reg0188();
                    vDoc.compania_0188 = dt.Rows[i]["compania_0188"].ToString().Trim();
                    vDoc.vendedor_0188 = dt.Rows[i]["vendedor_0188"].ToString().Trim();
                    vDoc.almacen_0188 = dt.Rows[i]["almacen_0188"].ToString().Trim();
                    vDoc.statu_0188 = dt.Rows[i]["statu_0188"].ToString().Trim();
                    vDoc.comentario_0188 = dt.Rows[i]["comentario_0188"].ToString().Trim();
                    vDoc.creado_por_0188 = dt.Rows[i]["creado_por_0188"].ToString().Trim();
                    // These DateTime unboxing casts throw on a NULL date, which turns the whole
                    // reply into 01.
                    vDoc.fecha_cre_0188 = (DateTime)dt.Rows[i]["fecha_cre_0188"];
                    vDoc.modifi_por_0188 = dt.Rows[i]["modifi_por_0188"].ToString().Trim();
                    vDoc.fecha_mod_0188 = (DateTime)dt.Rows[i]["fecha_mod_0188"];
                    lResp_reg3017.Lreg0188.Add(vDoc);
                }

                lResp_reg3017.respuesta = "00";
                lResp_reg3017.descr_respu = "OK";
                // The "@" and "%" frame is added around the JSON text in every return path of this
                // method and of Lee_Precio_Venta.
                lSalida = "@" + JsonConvert.SerializeObject(lResp_reg3017) + "%";
                return lSalida;
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast on one row, discards everything read so
                // far. Only the code and the exception message are returned.
                lInventario_TMP.respuesta = "01";
                lInventario_TMP.descr_respu = e.Message;
                lSalida = "@" + JsonConvert.SerializeObject(lInventario_TMP) + "%";
                return lSalida;
            }
            finally
            {
                // Close runs after the return value is computed. It is also called when Open
                // itself failed, which is allowed on a connection that was never opened.
                myConnection.Close();
            }
        }
        /// <summary>
        /// Returns an E_PrecioVenta as "@" + JSON + "%", with its status inside ERespuesta built by
        /// Pasa_Respuesta_P rather than in flat fields. EBase in the reply is a new, empty E_Base
        /// and not ii_EBase. Codes: 00 with price lines, 02 when none changed in the range, 01 on
        /// any exception.
        /// </summary>
        public string Lee_Precio_Venta(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            string lSalida = "";
            DataTable dt = new DataTable("DT01");
            OleDbConnection myConnection = new OleDbConnection(MyConnectionString);
            E_PrecioVenta lResp_reg3009a = new E_PrecioVenta();
            lResp_reg3009a.EBase = new E_Base();
            lResp_reg3009a.ERespuesta = new E_Respuesta();
            lResp_reg3009a.Lreg3009a = new List<E_reg3009a>();
            // lPrecioVenta_TMP carries empty but non-null EBase, ERespuesta and list objects, so
            // the 02 and 01 replies serialize with the same shape as a success.
            E_PrecioVenta lPrecioVenta_TMP = new E_PrecioVenta();
            lPrecioVenta_TMP.EBase = new E_Base();
            lPrecioVenta_TMP.ERespuesta = new E_Respuesta();
            lPrecioVenta_TMP.Lreg3009a = new List<E_reg3009a>();

            string lEntrada = ii_Entrada.ToString().Trim();

            //===============================================================
            try
            {
                myConnection.Open();
                // Returns only reg3009a columns from an implicit join of the price header, the
                // price lines and the article table. Header and line must both have status 'A',
                // and the header's fecha_mod must fall in the inclusive range. The article's group
                // must belong to the parent group aa_ggrupo_3001g in reg3001g. Ordering by article
                // and line number keeps each article's lines together.
                MySQL = "select reg3009a.*  from reg3009, reg3009a, reg3003 "
                + " where compania_3009 = compania_3009a "
                + " and  articulo_3009 = articulo_3009a "
                + " and  compania_3009 = compania_3003 "
                + " and  articulo_3009 = articulo_3003 "
                + " and  compania_3009 = ? "
                + " and  statu_3009 = 'A' "
                + " and  statu_3009a = 'A' "
                + " and  fecha_mod_3009 between ? and ? "
                + " and  grupo_3003 in ("
                + "select grupo_3001g "
                + " from reg3001g "
                + " where compania_3001g = compania_3003 "
                + " and  grupo_3001g = grupo_3003 "
                + " and  ggrupo_3001g = ?) "
                + " order by articulo_3009, n_linea_3009a ";

                OleDbCommand cmd = myConnection.CreateCommand();
                cmd.CommandText = MySQL;
                // Four markers, bound in SQL order: company, start date, end date, then the
                // class-level parent group aa_ggrupo_3001g.
                Agrega_Parametro(cmd, "@compania_3009", ii_EBase.compania);
                Agrega_Parametro(cmd, "@fecha_ini_3009", ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                Agrega_Parametro(cmd, "@fecha_fin_3009", ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                Agrega_Parametro(cmd, "@ggrupo_3001g", aa_ggrupo_3001g);
                OleDbDataAdapter da = new OleDbDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(dt);
                long nRow = dt.Rows.Count;
                // 02 means no active price changed in the period. The caller receives an empty
                // Lreg3009a with that code.
                if (nRow <= 0)
                {
                    lPrecioVenta_TMP.ERespuesta = Pasa_Respuesta_P("02", "No Tiene Cambio de Precio");
                    lSalida = "@" + JsonConvert.SerializeObject(lPrecioVenta_TMP) + "%";
                    return lSalida;
                }

                for (int i = 0; i < nRow; i++)
                {
                    E_reg3009a vDoc = new E_reg3009a();
                    vDoc.compania_3009a = dt.Rows[i]["compania_3009a"].ToString().Trim();
                    vDoc.articulo_3009a = dt.Rows[i]["articulo_3009a"].ToString().Trim();
                    // As in Lee_inv_3017, these unboxing casts require exact int and decimal
                    // provider types and non-null values. One bad cell makes the whole call reply
                    // 01.
                    vDoc.n_linea_3009a = (int)dt.Rows[i]["n_linea_3009a"];
                    vDoc.t_unidad_3009a = dt.Rows[i]["t_unidad_3009a"].ToString().Trim();
                    vDoc.cant_art_3009a = (decimal)dt.Rows[i]["cant_art_3009a"];
                    vDoc.costo_c_3009a = (decimal)dt.Rows[i]["costo_c_3009a"];
                    vDoc.costo_fob_3009a = (decimal)dt.Rows[i]["costo_fob_3009a"];
                    vDoc.costo_cf_3009a = (decimal)dt.Rows[i]["costo_cf_3009a"];
                    vDoc.costo_ot_3009a = (decimal)dt.Rows[i]["costo_ot_3009a"];
                    vDoc.precio_1_3009a = (decimal)dt.Rows[i]["precio_1_3009a"];
                    vDoc.precio_2_3009a = (decimal)dt.Rows[i]["precio_2_3009a"];
                    vDoc.precio_3_3009a = (decimal)dt.Rows[i]["precio_3_3009a"];
                    vDoc.precio_4_3009a = (decimal)dt.Rows[i]["precio_4_3009a"];
                    vDoc.precio_5_3009a = (decimal)dt.Rows[i]["precio_5_3009a"];
                    vDoc.por_comi_3009a = (decimal)dt.Rows[i]["por_comi_3009a"];
                    vDoc.valor_comi_3009a = (decimal)dt.Rows[i]["valor_comi_3009a"];
                    vDoc.peso_3009a = (decimal)dt.Rows[i]["peso_3009a"];
                    vDoc.volumen_3009a = (decimal)dt.Rows[i]["volumen_3009a"];
                    vDoc.opera_m_3009a = dt.Rows[i]["opera_m_3009a"].ToString().Trim();
                    vDoc.opera_e_3009a = dt.Rows[i]["opera_e_3009a"].ToString().Trim();
                    vDoc.opera_s_3009a = dt.Rows[i]["opera_s_3009a"].ToString().Trim();
                    vDoc.statu_3009a = dt.Rows[i]["statu_3009a"].ToString().Trim();
                    vDoc.tiene_rango_3009a = dt.Rows[i]["tiene_rango_3009a"].ToString().Trim();
                    vDoc.por_punto_3009a = (decimal)dt.Rows[i]["por_punto_3009a"];
                    vDoc.valor_punto_3009a = (decimal)dt.Rows[i]["valor_punto_3009a"];
                    vDoc.largo_3009a = (decimal)dt.Rows[i]["largo_3009a"];
                    vDoc.altura_3009a = (decimal)dt.Rows[i]["altura_3009a"];
                    vDoc.ancho_3009a = (decimal)dt.Rows[i]["ancho_3009a"];
                    vDoc.cargo_adi_1_3009a = (decimal)dt.Rows[i]["cargo_adi_1_3009a"];
                    vDoc.cargo_adi_2_3009a = (decimal)dt.Rows[i]["cargo_adi_2_3009a"];
                    vDoc.cargo_adi_3_3009a = (decimal)dt.Rows[i]["cargo_adi_3_3009a"];
                    vDoc.opera_b_3009a = dt.Rows[i]["opera_b_3009a"].ToString().Trim();
                    lResp_reg3009a.Lreg3009a.Add(vDoc);
                }
                // The list keeps the query order, so consecutive entries with the same
                // articulo_3009a are that article's price lines in n_linea order.
                lResp_reg3009a.ERespuesta = Pasa_Respuesta_P("00", "OK");
                lSalida = "@" + JsonConvert.SerializeObject(lResp_reg3009a) + "%";
                return lSalida;
            }
            catch (Exception e)
            {
                // The exception message is passed unchanged into ERespuesta. Rows already added to
                // lResp_reg3009a are dropped.
                lPrecioVenta_TMP.ERespuesta = Pasa_Respuesta_P("01", e.Message);
                lSalida = "@" + JsonConvert.SerializeObject(lPrecioVenta_TMP) + "%";
                return lSalida;
            }
            finally
            {
                // The connection is closed on every path, including the early 02 return and the
                // error reply.
                myConnection.Close();
            }
        }
    }
}
