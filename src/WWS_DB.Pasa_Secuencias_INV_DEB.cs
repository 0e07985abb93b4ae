/*
 * Takes JSON text from callers and copies its records into database tables through OLE DB, using
 * one transaction per call. Each public method deserializes the text with Newtonsoft.Json into a
 * container whose lists map onto tables, then walks the lists in a fixed order. Each record is
 * inserted with positional parameters that Fija_Parametros builds from values trimmed by
 * Limpia_Sql. An insert error whose message contains the text in SInsert or SDuplicate counts as
 * an already-present row and is skipped or turned into an update; any other error rolls back and
 * produces an error reply. Pasa_Respuesta_C builds each reply: "30" for unreadable input, "01" for
 * database errors and "00" after commit, while the class fields MySQL and MyConnectionString hold
 * the statement text and connection string shared by all three methods.
 */
using System;
using System.Globalization;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Trims leading and trailing white space from a text field before it is bound; it changes
        /// nothing else, since values reach the database as parameters. A null value makes Trim
        /// throw NullReferenceException. The arguments are evaluated before the per-row try block,
        /// so that exception ends in the outer catch of the calling method with a "01" reply.
        /// </summary>
        private static string Limpia_Sql(string valor)
        {
            return valor.Trim();
        }

        /// <summary>
        /// Replaces every parameter on the reused command with one unnamed "?" parameter per value,
        /// in argument order. OLE DB binds "?" markers by position, not by name, so this order must
        /// match the markers in CommandText from left to right. For the inserts without a column
        /// list it must also match the table's column order.
        /// </summary>
        private static void Fija_Parametros(OleDbCommand cmd, params object[] valores)
        {
            // The same command object serves every row and every table, so without this clear each
            // call would append to the previous row's parameters.
            cmd.Parameters.Clear();
            foreach (object valor in valores)
            {
                // AddWithValue infers the provider type from each value's CLR type, which is why
                // dates are handed over as preformatted strings while numeric fields go in as they
                // are.
                cmd.Parameters.AddWithValue("?", valor);
            }
        }

        /// <summary>
        /// Loads the E_Secuencia lists into reg0005, reg0013, reg0004a, reg0004b, reg0004c and
        /// reg3001c, in that order, inside one transaction that is committed only after the last
        /// list. A row rejected as already present is skipped and the rest continue. Any other row
        /// error rolls back and returns that row's upper-cased message under code "01".
        /// </summary>
        public string Pasa_Secuencias(E_Base ii_EBase, string ii_Entrada)
        {
            long MyR;

            string MyXx = ii_Entrada;
            string MyX = "";
            string MyRp = "";
            DateTime MyF;

            E_Secuencia Secuencias = new E_Secuencia();
            try
            {
                // Any parse failure returns code "30" before a connection is opened, so nothing is
                // written; the exception text itself is not passed back.
                Secuencias = JsonConvert.DeserializeObject<E_Secuencia>(ii_Entrada);
            }
            catch (Exception Ex)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Secuencia", ref MyRp);
                return MyRp;
            }
            bool oGOOD = false;

            // The using block disposes the connection on every return path, including the early
            // error returns inside the loops.
            using (OleDbConnection conn = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    MyR = 0;
                    conn.Open();
                    // One transaction and one command cover all six tables, so a failing row in a
                    // later list also undoes rows already inserted from earlier lists.
                    OleDbTransaction dbTransaction = conn.BeginTransaction();
                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.Transaction = dbTransaction;

                    foreach (E_reg0005 regX in Secuencias.Lreg0005)
                    {
                        // The insert names no columns, so the values fill the table's columns in
                        // their declared order; the markers, the values bound below and the
                        // table's columns must agree in count and order.
                        MySQL = "insert reg0005 values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        // Text fields are trimmed, while numero_0005 and num_copias_0005 are bound
                        // untrimmed. Dates are sent as text in "yyyy/MM/dd HH:mm:ss" with the
                        // invariant culture, which keeps '/' and ':' as written instead of the
                        // server locale's separators: a four-digit year, two-digit month and day,
                        // and 24-hour time.
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_0005), Limpia_Sql(regX.secuencia_0005), Limpia_Sql(regX.descr_0005), Limpia_Sql(regX.tipo_doc_0005),
                            Limpia_Sql(regX.almacen_0005), Limpia_Sql(regX.clasifica_0005), Limpia_Sql(regX.tipo_0005), Limpia_Sql(regX.grupo_0005),
                            Limpia_Sql(regX.modulo_0005), Limpia_Sql(regX.para_uso_de_0005), Limpia_Sql(regX.t_precio_0005), Limpia_Sql(regX.statu_0005),
                            Limpia_Sql(regX.fija_automa_0005), Limpia_Sql(regX.apli_impuesto_0005), Limpia_Sql(regX.deta_impuesto_0005), Limpia_Sql(regX.contado_0005),
                            Limpia_Sql(regX.encadena_0005), Limpia_Sql(regX.traspaso_0005), Limpia_Sql(regX.cheque_pieza_0005), Limpia_Sql(regX.cheque_sec_0005),
                            Limpia_Sql(regX.obligatorio_0005), regX.numero_0005, Limpia_Sql(regX.formato_impre_0005), Limpia_Sql(regX.titulo_reporte_0005),
                            Limpia_Sql(regX.apli_cuadre_caja_0005), Limpia_Sql(regX.exije_forma_pago_0005), Limpia_Sql(regX.comando_0005), Limpia_Sql(regX.no_extrae_imp_precio_0005),
                            Limpia_Sql(regX.exije_rnc_o_cedula_0005), regX.num_copias_0005, Limpia_Sql(regX.almacen_adi_0005), Limpia_Sql(regX.puede_cambiar_prec_art_0005),
                            Limpia_Sql(regX.creado_por_0005), regX.fecha_cre_0005.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), Limpia_Sql(regX.modifi_por_0005), regX.fecha_mod_0005.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

                        // CommandText and the parameters only need to be in place before
                        // ExecuteNonQuery; their relative order does not matter.
                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                            oGOOD = true;
                        }
                        catch (Exception Ex)
                        {
                            // The message is upper-cased before the search, so SInsert and
                            // SDuplicate can only match when they hold upper-case text.
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);

                            // A match treats the row as already stored: it is skipped, the
                            // transaction stays open and the loop moves on to the next record.
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            // A failure during rollback is swallowed so that the original insert
                            // error still reaches the caller.
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            // The reply carries the upper-cased message of the failing insert,
                            // whatever the rollback did.
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                      // Registro Secuencia Datos

                    // Same per-row handling as the first list: bind, insert, skip on a
                    // duplicate-type message, otherwise roll back and return "01".
                    foreach (E_reg0013 regX in Secuencias.Lreg0013)
                    {
                        MySQL = "insert reg0013 values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        // Twenty-one values in column order; both dates use the invariant text
                        // format described above.
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_0013), Limpia_Sql(regX.tipo_doc_0013), Limpia_Sql(regX.descr_0013), Limpia_Sql(regX.clasifica_0013),
                            Limpia_Sql(regX.tipo_0013), Limpia_Sql(regX.grupo_0013), Limpia_Sql(regX.modulo_0013), Limpia_Sql(regX.moneda_0013),
                            Limpia_Sql(regX.statu_0013), Limpia_Sql(regX.d_o_c_0013), Limpia_Sql(regX.impuesto_0013), Limpia_Sql(regX.cuenta_cnt_0013),
                            Limpia_Sql(regX.d_o_c_cnt_0013), Limpia_Sql(regX.apli_cuadre_caja_0013), Limpia_Sql(regX.apli_comi_0013), Limpia_Sql(regX.apli_punto_0013),
                            Limpia_Sql(regX.moneda_adi_0013), Limpia_Sql(regX.creado_por_0013), regX.fecha_cre_0013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                            Limpia_Sql(regX.modifi_por_0013), regX.fecha_mod_0013.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                         // Registro Secuencia Referencias Monetarias

                    // Eight values for eight markers, with the same skip-or-rollback handling.
                    foreach (E_reg0004a regX in Secuencias.Lreg0004a)
                    {
                        MySQL = "insert reg0004a values (?,?,?,?,?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_0004a), Limpia_Sql(regX.clasifica_0004a), Limpia_Sql(regX.descr_0004a), Limpia_Sql(regX.statu_0004a),
                            Limpia_Sql(regX.creado_por_0004a), regX.fecha_cre_0004a.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), Limpia_Sql(regX.modifi_por_0004a), regX.fecha_mod_0004a.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                     // Registro Tabla I

                    // Same shape as the reg0004a insert, with tipo_0004b in the second position
                    // instead of a classification code.
                    foreach (E_reg0004b regX in Secuencias.Lreg0004b)
                    {

                        MySQL = "insert reg0004b values  (?,?,?,?,?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_0004b), Limpia_Sql(regX.tipo_0004b), Limpia_Sql(regX.descr_0004b), Limpia_Sql(regX.statu_0004b),
                            Limpia_Sql(regX.creado_por_0004b), regX.fecha_cre_0004b.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), Limpia_Sql(regX.modifi_por_0004b), regX.fecha_mod_0004b.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                     // Registro Tabla II

                    foreach (E_reg0004c regX in Secuencias.Lreg0004c)
                    {

                        MySQL = "insert reg0004c values (?,?,?,?,?,?,?,?,?,?)";
                        // por_comi_0004c and valor_comi_0004c are bound untrimmed and keep their
                        // numeric CLR types; there are ten values in all.
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_0004c), Limpia_Sql(regX.grupo_0004c), Limpia_Sql(regX.descr_0004c), Limpia_Sql(regX.statu_0004c),
                            regX.por_comi_0004c, regX.valor_comi_0004c,
                            Limpia_Sql(regX.creado_por_0004c), regX.fecha_cre_0004c.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), Limpia_Sql(regX.modifi_por_0004c), regX.fecha_mod_0004c.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                     // Registro Tabla III

                    // Last list of this load; its twelve values follow the same pattern, and an
                    // error here still rolls back every earlier list.
                    foreach (E_reg3001c regX in Secuencias.Lreg3001c)
                    {

                        MySQL = "insert reg3001c values (?,?,?,?,?,?,?,?,?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_3001c), Limpia_Sql(regX.almacen_3001c), Limpia_Sql(regX.descr_3001c), Limpia_Sql(regX.localizacion_3001c),
                            Limpia_Sql(regX.empleado_3001c), Limpia_Sql(regX.statu_3001c), Limpia_Sql(regX.tipo_3001c), Limpia_Sql(regX.grupo_3001c),
                            Limpia_Sql(regX.creado_por_3001c), regX.fecha_cre_3001c.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), Limpia_Sql(regX.modifi_por_3001c), regX.fecha_mod_3001c.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                     // Registro Tabla IV

                    // Reached only when every row was inserted or matched SInsert/SDuplicate.
                    // Input whose lists are all empty commits nothing and still replies "00".
                    dbTransaction.Commit();
                    Pasa_Respuesta_C("00", "OK", ref MyRp);
                    return MyRp;
                }
                catch (Exception Ex)
                {
                    // Catches failures outside the per-row handlers, such as opening the
                    // connection, a null list or field, or a failing commit. No explicit rollback
                    // is made here, and the transaction is left uncommitted when the connection is
                    // disposed.
                    Pasa_Respuesta_C("01", Ex.Message, ref MyRp);
                    return MyRp;
                }
            }
        }


        /// <summary>
        /// Loads the inventory lines of E_Inventario into reg3017 within one transaction. When an
        /// insert fails, the row is then updated, keyed on compania_3017, sec_ent_3017,
        /// doc_ent_3017 and n_linea_3017, so a line that is sent again overwrites article,
        /// warehouse, unit, quantity, cost and date.
        /// </summary>
        public string Pasa_INV(E_Base ii_EBase, string ii_Entrada)
        {
            long MyR;
            string MyXx = ii_Entrada;
            string MyX = "";
            string MyRp = "";
            DateTime MyF;

            E_Inventario rINV = new E_Inventario();

            try
            {
                // Unreadable JSON returns "30" without touching the database.
                rINV = JsonConvert.DeserializeObject<E_Inventario>(ii_Entrada);
            }
            catch (Exception Ex)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Inventario", ref MyRp);
                return MyRp;
            }
            bool oGOOD = false;

            using (OleDbConnection conn = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    MyR = 0;
                    conn.Open();
                    OleDbTransaction dbTransaction = conn.BeginTransaction();
                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.Transaction = dbTransaction;

                    foreach (E_reg3017 regX in rINV.Lreg3017)
                    {                             // Registro Inventario

                        // Ten values: the four key fields first, with n_linea_3017 bound
                        // untrimmed, then the six data fields in column order.
                        MySQL = "insert reg3017 values (?,?,?,?,?,?,?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_3017), Limpia_Sql(regX.sec_ent_3017), Limpia_Sql(regX.doc_ent_3017), regX.n_linea_3017,
                            Limpia_Sql(regX.articulo_3017), Limpia_Sql(regX.almacen_3017), Limpia_Sql(regX.t_unidad_3017),
                            regX.cant_art_3017, regX.costo_real_m_3017, regX.fecha_v_3017.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                            oGOOD = true;
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            // The update is built and run for every insert error, before the
                            // message is checked. Its markers are the six SET values followed by
                            // the four WHERE keys, so the values bound next must come in exactly
                            // that order.
                            MySQL = " update reg3017 set " + 
                                " articulo_3017 = ?," +
                                " almacen_3017 = ?," +
                                " t_unidad_3017 = ?," +
                                " cant_art_3017 = ?," +
                                " costo_real_m_3017 = ?," +
                                " fecha_v_3017 = ?" +
                                " where compania_3017 = ?" +
                                " and  sec_ent_3017 = ?" +
                                " and  doc_ent_3017 = ?" +
                                " and  n_linea_3017 = ?";
                            Fija_Parametros(cmd,
                                Limpia_Sql(regX.articulo_3017), Limpia_Sql(regX.almacen_3017), Limpia_Sql(regX.t_unidad_3017),
                                regX.cant_art_3017, regX.costo_real_m_3017, regX.fecha_v_3017.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                                Limpia_Sql(regX.compania_3017), Limpia_Sql(regX.sec_ent_3017), Limpia_Sql(regX.doc_ent_3017), regX.n_linea_3017);
                            cmd.CommandText = MySQL;
                            // If the update throws, the exception leaves this catch block and
                            // reaches the outer catch, which replies "01" with the update's
                            // message. An update that matches no row does not throw; it affects
                            // zero rows.
                            MyR = cmd.ExecuteNonQuery();

                            // Only now is the insert message checked. For a duplicate-type error
                            // the update stands and the loop continues; for any other error the
                            // update and all earlier lines are rolled back.
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }

                    }                                      // Registro Inventario

                    // Committed once, after every line has been inserted or updated.
                    dbTransaction.Commit();
                    Pasa_Respuesta_C("00", "OK", ref MyRp);
                    return MyRp;

                }
                catch (Exception ex)
                {
                    // Covers connection, transaction, binding and update failures that the per-row
                    // handler does not catch; the transaction is not committed on this path.
                    Pasa_Respuesta_C("01", ex.Message, ref MyRp);
                    return MyRp;
                }

            }
        }

        /// <summary>
        /// Loads debit documents from E_Deb within one transaction: headers into reg2007, concept
        /// lines into reg2007h, then amounts into reg2008. Headers and lines skip rows rejected as
        /// already present. Rows for reg2008 instead fall back to updating abono_2008 when the
        /// amount is positive.
        /// </summary>
        public string Pasa_DEB(E_Base ii_EBase, string ii_Entrada)
        {
            long MyR;
            string MyXx = ii_Entrada;
            string MyX = "";
            string MyRp = "";
            DateTime MyF;

            E_Deb debitos = new E_Deb();

            try
            {
                // Unreadable JSON returns "30" before any connection is opened.
                debitos = JsonConvert.DeserializeObject<E_Deb>(ii_Entrada);
            }
            catch (Exception Ex)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Debito", ref MyRp);
                return MyRp;
            }
            bool oGOOD = false;

            using (OleDbConnection conn = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    MyR = 0;
                    conn.Open();
                    OleDbTransaction dbTransaction = conn.BeginTransaction();
                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.Transaction = dbTransaction;

                    foreach (E_reg2007 regX in debitos.Lreg2007)
                    {                             // Registro Cabecera de Debitos

                        MySQL = "insert reg2007 values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                        // Twenty-nine values in the table's column order. fecha_2007 and the
                        // creation and modification dates go in as invariant-format text, while
                        // dia_vence_2007, valor_2007 and tasa_2007 are bound untrimmed.
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_2007),
                            Limpia_Sql(regX.cliente_2007),
                            Limpia_Sql(regX.sec_deb_2007),
                            Limpia_Sql(regX.doc_deb_2007),
                            regX.fecha_2007.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                            Limpia_Sql(regX.tipo_doc_2007),
                            Limpia_Sql(regX.vendedor_2007),
                            Limpia_Sql(regX.pais_2007),
                            Limpia_Sql(regX.provincia_2007),
                            Limpia_Sql(regX.municipio_2007),
                            Limpia_Sql(regX.seccion_2007),
                            Limpia_Sql(regX.paraje_2007),
                            Limpia_Sql(regX.zona_2007),
                            Limpia_Sql(regX.empleado_2007),
                            Limpia_Sql(regX.statu_2007),
                            Limpia_Sql(regX.encadenado_2007),
                            Limpia_Sql(regX.paso_cnt_2007),
                            Limpia_Sql(regX.audito_2007),
                            regX.dia_vence_2007,
                            regX.valor_2007,
                            Limpia_Sql(regX.moneda_2007),
                            regX.tasa_2007,
                            Limpia_Sql(regX.com_fis_2007),
                            Limpia_Sql(regX.salida_2007),
                            Limpia_Sql(regX.unica_cambio_2007),
                            Limpia_Sql(regX.creado_por_2007),
                            regX.fecha_cre_2007.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                            Limpia_Sql(regX.modifi_por_2007),
                            regX.fecha_mod_2007.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                            oGOOD = true;
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);

                            // A duplicate-type header is skipped; its lines and amounts in the
                            // later lists are still processed.
                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }                                      // Registro Cabecera de Debitos

                    foreach (E_reg2007h regX in debitos.Lreg2007h)
                    {

                        // Each line is keyed by company, sequence, document and n_linea_2007h,
                        // with concepto_2007h as its only data column.
                        MySQL = "insert reg2007h values (?,?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_2007h),
                            Limpia_Sql(regX.sec_deb_2007h),
                            Limpia_Sql(regX.doc_deb_2007h),
                            regX.n_linea_2007h,
                            Limpia_Sql(regX.concepto_2007h));


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);

                            if (PosicionX1 >= 0 || PosicionX2 >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                dbTransaction.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }

                    foreach (E_reg2008 regX in debitos.Lreg2008)
                    {

                        // Four values: the three document keys and abono_2008.
                        MySQL = "insert reg2008 values (?,?,?,?)";
                        Fija_Parametros(cmd,
                            Limpia_Sql(regX.compania_2008),
                            Limpia_Sql(regX.sec_deb_2008),
                            Limpia_Sql(regX.doc_deb_2008),
                            regX.abono_2008);


                        cmd.CommandText = MySQL;
                        try
                        {
                            MyR = cmd.ExecuteNonQuery();
                        }
                        catch (Exception Ex)
                        {
                            string MyPal1 = Ex.Message.ToString().ToUpper();
                            string MyPal = MyPal1.ToUpper().Trim();
                            int PosicionX1 = MyPal.IndexOf(SInsert);
                            int PosicionX2 = MyPal.IndexOf(SDuplicate);
                            // The update runs only for a positive amount. For example, an
                            // abono_2008 of 150 rejected as a duplicate overwrites the stored
                            // amount with 150 and the loop continues. With zero or a negative
                            // amount, any insert error, duplicate-type included, goes straight to
                            // the "01" reply below without the explicit rollback, and the
                            // transaction is never committed.
                            if (regX.abono_2008 > 0)
                            {
                                MySQL = " update reg2008 set"
                                + " abono_2008 = ?"
                                + " where compania_2008 = ?"
                                + " and   sec_deb_2008 = ?"
                                + " and   doc_deb_2008 = ?";
                                // abono_2008 comes first because its SET marker precedes the three
                                // WHERE markers.
                                Fija_Parametros(cmd,
                                    regX.abono_2008,
                                    Limpia_Sql(regX.compania_2008),
                                    Limpia_Sql(regX.sec_deb_2008),
                                    Limpia_Sql(regX.doc_deb_2008));
                                cmd.CommandText = MySQL;
                                // An exception here escapes to the outer catch, which replies with
                                // the update's message.
                                MyR = cmd.ExecuteNonQuery();

                                // After a successful update, a duplicate-type message moves on to
                                // the next row; any other message rolls back and then falls
                                // through to the error reply.
                                if (PosicionX1 >= 0 || PosicionX2 >= 0)
                                {
                                    continue;
                                }
                                try
                                {
                                    dbTransaction.Rollback();
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Reached either after a rollback for a non-duplicate error with a
                            // positive amount, or directly for any error with a non-positive
                            // amount.
                            Pasa_Respuesta_C("01", MyPal1, ref MyRp);
                            return MyRp;
                        }
                    }


                    // Commits headers, lines and amounts together, once all three lists are done.
                    dbTransaction.Commit();
                    Pasa_Respuesta_C("00", "OK", ref MyRp);
                    return MyRp;
                }
                catch (Exception ex)
                {
                    // Catches errors outside the per-row handlers, including a failing update or
                    // commit; nothing is committed on this path.
                    Pasa_Respuesta_C("01", ex.Message, ref MyRp);
                    return MyRp;
                }
            }
        }


    }

}
