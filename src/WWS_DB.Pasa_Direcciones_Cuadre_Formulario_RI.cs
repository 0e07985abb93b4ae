/*
 * Takes JSON batches from a client, turns each into its E_ type with Json.NET, and writes the rows
 * to database tables over OleDb, with one connection and one transaction per call. All four public
 * methods follow one path: parse (reply 30 on failure), open, insert each list item as SQL text
 * built through Escapa_Comillas, commit, then reply through Pasa_Respuesta_C, whose ref Salida is
 * returned. An insert whose uppercased error contains SInsert or SDuplicate is passed over and the
 * loop continues. Any other insert error rolls back and replies 01 with the message. The shared
 * MySQL member is rewritten before each statement.
 */
using System;
using System.Globalization;
using System.Data.OleDb;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
        /// a''b, which the database reads back as a'b. A null comes back as null, and C# string
        /// concatenation turns that into nothing, so the column receives an empty literal ''.
        /// Callers that call Trim before this method fail earlier on a null, because Trim is an
        /// instance call.
        /// </summary>
        private static string Escapa_Comillas(string ii_Valor)
        {
            return ii_Valor == null ? null : ii_Valor.Replace("'", "''");
        }

        /// <summary>
        /// Stores client address rows in reg2005zc as insert-or-update. Each row is inserted first,
        /// and if the insert throws, an update keyed on compania, cliente and n_linea overwrites
        /// the stored row with the same values. ii_EBase is not read here. Returns the Salida text
        /// that Pasa_Respuesta_C fills with code 30, 01 or 00.
        /// </summary>
        public string Pasa_Direcciones(E_Base ii_EBase, string ii_Entrada)
        {
            long Sec = 0;
            string JSon = ii_Entrada;
            string JSonR = "";
            string Salida = "";

            E_Direcciones Datos;

            #region Decodifica campos
            // Json.NET throws on malformed text, and that becomes reply 30 before any connection
            // is opened. A body of just null deserializes to a null Datos without throwing. The
            // later Datos.Lreg2005zc access then throws inside the outer try and yields reply 01.
            try
            {
                Datos = JsonConvert.DeserializeObject<E_Direcciones>(ii_Entrada);
            }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Direcciones", ref Salida);
                return Salida;
            }
            #endregion

            #region array
            bool TodoOk = false;
            #endregion

            // The using block disposes the connection on every return path, including the early
            // returns inside the loop and the outer catch.
            using (OleDbConnection MyConnection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    Sec = 0;
                    MyConnection.Open();
                    // One transaction covers every row of the batch. Either the Commit after the
                    // loop keeps all rows written, or a Rollback in an error branch discards them.
                    OleDbTransaction lTrans = MyConnection.BeginTransaction();
                    OleDbCommand MyCommand = MyConnection.CreateCommand();
                    // ADO.NET requires a command on a connection with a pending local transaction
                    // to be enlisted in it. Without this assignment, ExecuteNonQuery throws
                    // InvalidOperationException.
                    MyCommand.Transaction = lTrans;

                    #region recibe datos
                    // Each item yields one insert, or an insert followed by an update when the
                    // insert fails. A null list makes foreach throw, which lands in the outer
                    // catch as reply 01.
                    foreach (var item in Datos.Lreg2005zc)
                    {
                        // The insert names no columns, so its 30 values must stay in reg2005zc's
                        // column order, and a change to that table needs a matching change here.
                        // n_linea goes in unquoted as a number. Both dates use yyyy-MM-dd with the
                        // current culture, so the colons follow that culture's time separator. A
                        // null string field makes Trim throw here, before the inner try, so the
                        // exception reaches the outer catch.
                        MySQL = "insert reg2005zc values ('" + Escapa_Comillas(item.compania_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.cliente_2005zc.Trim())
                        + "'," + item.n_linea_2005zc.ToString()
                        + ",'" + Escapa_Comillas(item.entregado_a_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.direccion_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.pais_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.provincia_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.municipio_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.seccion_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.paraje_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.zona_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.ruta_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.cedula_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.pasaporte_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.rnc_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.telefono_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.pago_al_entrega_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.sexo_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.statu_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.defecto_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.email_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.referencia_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.comentario_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.latitud_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.longitud_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.altitud_2005zc.Trim())
                        + "','" + Escapa_Comillas(item.creado_por_2005zc.Trim())
                        + "','" + item.fecha_cre_2005zc.ToString("yyyy-MM-dd HH:mm:ss")
                        + "','" + Escapa_Comillas(item.modifi_por_2005zc.Trim())
                        + "','" + item.fecha_mod_2005zc.ToString("yyyy-MM-dd HH:mm:ss")
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            // IndexOf is case-sensitive, so the checks below only match if SInsert
                            // and SDuplicate are held in uppercase. This uppercased text is also
                            // what the client receives when the batch fails.
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            // Each index is -1 when its substring is absent. A value of 0 or more
                            // in either one marks the failure as one to pass over.
                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);

                            // The update runs after any failed insert, before the message is
                            // classified, and writes every non-key field from the same item. Its
                            // WHERE clause uses compania, cliente and n_linea, the first three
                            // insert values, so a row sent again replaces the stored one. Its
                            // dates use yyyy/MM/dd with the invariant culture, so the slashes and
                            // colons come out literally, unlike the insert's dashed
                            // current-culture format.
                            MySQL = " update reg2005zc set " +
                                 " entregado_a_2005zc = '" + Escapa_Comillas(item.entregado_a_2005zc.Trim()) + "'" +
                                 ", direccion_2005zc = '" + Escapa_Comillas(item.direccion_2005zc.Trim()) + "'" +
                                 ", pais_2005zc = '" + Escapa_Comillas(item.pais_2005zc.Trim()) + "'" +
                                 ", provincia_2005zc = '" + Escapa_Comillas(item.provincia_2005zc.Trim()) + "'" +
                                 ", municipio_2005zc = '" + Escapa_Comillas(item.municipio_2005zc.Trim()) + "'" +
                                 ", seccion_2005zc = '" + Escapa_Comillas(item.seccion_2005zc.Trim()) + "'" +
                                 ", paraje_2005zc = '" + Escapa_Comillas(item.paraje_2005zc.Trim()) + "'" +
                                 ", zona_2005zc = '" + Escapa_Comillas(item.zona_2005zc.Trim()) + "'" +
                                 ", ruta_2005zc = '" + Escapa_Comillas(item.ruta_2005zc.Trim()) + "'" +
                                 ", cedula_2005zc = '" + Escapa_Comillas(item.cedula_2005zc.Trim()) + "'" +
                                 ", pasaporte_2005zc = '" + Escapa_Comillas(item.pasaporte_2005zc.Trim()) + "'" +
                                 ", rnc_2005zc = '" + Escapa_Comillas(item.rnc_2005zc.Trim()) + "'" +
                                 ", telefono_2005zc = '" + Escapa_Comillas(item.telefono_2005zc.Trim()) + "'" +
                                 ", pago_al_entrega_2005zc = '" + Escapa_Comillas(item.pago_al_entrega_2005zc.Trim()) + "'" +
                                 ", sexo_2005zc = '" + Escapa_Comillas(item.sexo_2005zc.Trim()) + "'" +
                                 ", statu_2005zc = '" + Escapa_Comillas(item.statu_2005zc.Trim()) + "'" +
                                 ", defecto_2005zc = '" + Escapa_Comillas(item.defecto_2005zc.Trim()) + "'" +
                                 ", email_2005zc = '" + Escapa_Comillas(item.email_2005zc.Trim()) + "'" +
                                 ", referencia_2005zc = '" + Escapa_Comillas(item.referencia_2005zc.Trim()) + "'" +
                                 ", comentario_2005zc = '" + Escapa_Comillas(item.comentario_2005zc.Trim()) + "'" +
                                 ", latitud_2005zc = '" + Escapa_Comillas(item.latitud_2005zc.Trim()) + "'" +
                                 ", longitud_2005zc = '" + Escapa_Comillas(item.longitud_2005zc.Trim()) + "'" +
                                 ", altitud_2005zc = '" + Escapa_Comillas(item.altitud_2005zc.Trim()) + "'" +
                                 ", creado_por_2005zc = '" + Escapa_Comillas(item.creado_por_2005zc.Trim()) + "'" +
                                 ", fecha_cre_2005zc = '" + item.fecha_cre_2005zc.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                                 ", modifi_por_2005zc = '" + Escapa_Comillas(item.modifi_por_2005zc.Trim()) + "'" +
                                 ", fecha_mod_2005zc = '" + item.fecha_mod_2005zc.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "'" +
                                 " where compania_2005zc = '" + Escapa_Comillas(item.compania_2005zc.Trim()) + "'"
                            + " and  cliente_2005zc = '" + Escapa_Comillas(item.cliente_2005zc.Trim()) + "'"
                            + " and  n_linea_2005zc = " + item.n_linea_2005zc.ToString();
                            MyCommand.CommandText = MySQL;
                            // This ExecuteNonQuery sits in the catch block outside any inner try.
                            // If the update throws, control leaves the loop for the outer catch,
                            // which replies 01 with that second message and calls no Rollback. An
                            // update that matches no row returns 0 and does not throw.
                            Sec = MyCommand.ExecuteNonQuery();
                            // When the insert error matched SInsert or SDuplicate, the update
                            // stands and the loop moves to the next item. Otherwise the branch
                            // below discards the whole batch, including updates that already ran.
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                // Rollback is wrapped so that a failure while rolling back cannot
                                // replace the original insert error returned next.
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            // The client gets the uppercased text of the insert error, not the
                            // outcome of the update.
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // Reached only when every item was inserted or passed over, and commits all
                    // inserts and updates of the batch together. An empty list commits nothing and
                    // still replies 00.
                    lTrans.Commit();
                    #endregion
                    Pasa_Respuesta_C("00", "OK", ref Salida);
                    return Salida;
                }
                catch (Exception E)
                {
                    // Catches failures from Open, BeginTransaction, null fields, a null list, the
                    // update and Commit. It replies 01 with the raw message and leaves the pending
                    // transaction to the disposal of the connection.
                    Pasa_Respuesta_C("01", E.Message, ref Salida);
                    return Salida;
                }
            }
        }

        /// <summary>
        /// Stores a Cuadre batch: reg0605 rows, then reg0605a rows, in one transaction, then calls
        /// Ins_Cuadre_Sap with the vendedor from ii_EBase. Unlike Pasa_Direcciones, a failed insert
        /// is never turned into an update. A matching error just skips the row.
        /// </summary>
        public string Pasa_Cuadre_Ven(E_Base ii_EBase, string ii_Entrada)
        {
            long Sec = 0;
            string JSon = ii_Entrada;
            string JSonR = "";
            string Salida = "";

            E_Cuadre_Ven Datos;

            #region Decodifica campos
            // Malformed JSON replies 30 before connecting. ii_EBase is read only after the commit,
            // so a null ii_EBase throws there and reaches the outer catch.
            try
            {
                Datos = JsonConvert.DeserializeObject<E_Cuadre_Ven>(ii_Entrada);
            }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Cuadre", ref Salida);
                return Salida;
            }
            #endregion

            #region array
            bool TodoOk = false;
            #endregion

            using (OleDbConnection MyConnection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    Sec = 0;
                    MyConnection.Open();
                    OleDbTransaction lTrans = MyConnection.BeginTransaction();
                    OleDbCommand MyCommand = MyConnection.CreateCommand();
                    MyCommand.Transaction = lTrans;

                    #region recibe datos
                    // All reg0605 rows are written before any reg0605a row. Both loops share the
                    // same command and transaction, so a non-matching failure in the second loop
                    // also discards the first loop's rows.
                    foreach (var item in Datos.Lreg0605)
                    {

                        // There is no column list, so the values must follow reg0605's column
                        // order. Dates use yyyy/MM/dd HH:mm:ss with the invariant culture. valor
                        // is formatted with the invariant culture, so its decimal separator is a
                        // dot: 1234.5 is written as 1234.5, not 1234,5, even on a server set to a
                        // comma culture.
                        MySQL = "insert reg0605 values ('" + Escapa_Comillas(item.compania_0605.Trim())
                        + "','" + Escapa_Comillas(item.sec_cob_0605.Trim())
                        + "','" + Escapa_Comillas(item.doc_cob_0605.Trim())
                        + "','" + item.fecha_0605.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.audito_0605.ToString())
                        + "'," + item.valor_0605.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.vendedor_0605.ToString())
                        + "','" + Escapa_Comillas(item.creado_por_0605.Trim())
                        + "','" + item.fecha_cre_0605.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.modifi_por_0605.ToString())
                        + "','" + item.fecha_mod_0605.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            // A matching error skips this row with no update, so a row that is
                            // already stored keeps its earlier values.
                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows carry compania, sec_cob and doc_cob values in the same form as a
                    // reg0605 row, plus an unquoted n_linea.
                    foreach (var item in Datos.Lreg0605a)
                    {
                        // The values must follow reg0605a's column order. valor and fecha use the
                        // invariant culture, as in the loop above.
                        MySQL = "insert reg0605a values ('" + Escapa_Comillas(item.compania_0605a.Trim())
                        + "','" + Escapa_Comillas(item.sec_cob_0605a.Trim())
                        + "','" + Escapa_Comillas(item.doc_cob_0605a.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_0605a.ToString())
                        + "','" + Escapa_Comillas(item.doc_cre_0605a.ToString())
                        + "'," + item.n_linea_0605a.ToString()
                        + ",'" + Escapa_Comillas(item.tipo_doc_0605a.ToString())
                        + "','" + Escapa_Comillas(item.doc_num_0605a.Trim())
                        + "'," + item.valor_0605a.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.descr_0605a.ToString())
                        + "','" + item.fecha_0605a.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // Commit comes before the sync call, so the stored rows remain even if the
                    // sync below fails.
                    lTrans.Commit();
                    #endregion

                    // Ins_Cuadre_Sap receives the vendedor of the calling E_Base. A false result
                    // replies 01 even though the rows above are already committed. An exception
                    // from it reaches the outer catch.
                    if (!Ins_Cuadre_Sap(ii_EBase.vendedor))
                    {
                        Pasa_Respuesta_C("01", "No Pudo Sincronizar Cuadre", ref Salida);
                        return Salida;
                    }
                    Pasa_Respuesta_C("00", "OK", ref Salida);
                    return Salida;
                }
                catch (Exception E)
                {
                    // This also catches exceptions thrown after the commit, such as from the sync
                    // call. A 01 reply therefore does not by itself mean the rows were not stored.
                    Pasa_Respuesta_C("01", E.Message, ref Salida);
                    return Salida;
                }
            }
        }

        /// <summary>
        /// Stores a Formulario batch in three steps that share one transaction: reg0603 rows, then
        /// reg0603a rows with photo bytes, then reg0603x rows with signature bytes. A batch in
        /// which no reg0603 row is inserted stops with reply 31 before any image is written.
        /// ii_EBase is not read here.
        /// </summary>
        public string Pasa_Formulario(E_Base ii_EBase, string ii_Entrada)
        {
            long Sec = 0;
            string JSon = ii_Entrada;
            string JSonR = "";
            string Salida = "";

            E_Formulario Datos;

            #region Decodifica campos
            try
            {
                Datos = JsonConvert.DeserializeObject<E_Formulario>(ii_Entrada);
            }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Formulario", ref Salida);
                return Salida;
            }
            #endregion

            #region array
            bool TodoOk = false;
            #endregion

            using (OleDbConnection MyConnection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    Sec = 0;
                    MyConnection.Open();
                    // The single transaction spans all three loops, so a non-matching error in
                    // either image loop also discards the reg0603 rows.
                    OleDbTransaction lTrans = MyConnection.BeginTransaction();
                    OleDbCommand MyCommand = MyConnection.CreateCommand();
                    MyCommand.Transaction = lTrans;
                    OleDbCommand MyCommandAF = MyConnection.CreateCommand();
                    MyCommandAF.Transaction = lTrans;
                    #region recibe datos
                    foreach (var item in Datos.Lreg0603)
                    {
                        // The values follow reg0603's column order with no column list. tiempo_est
                        // is written as an unquoted number. prima, monto_aseg, capital and
                        // credito_sol use the invariant culture, so a fraction keeps a dot
                        // separator. A null string field throws at Trim and reaches the outer
                        // catch.
                        MySQL = "insert reg0603 values ('" + Escapa_Comillas(item.compania_0603.Trim())
                        + "','" + Escapa_Comillas(item.vendedor_0603.Trim())
                        + "','" + Escapa_Comillas(item.razon_social_0603.Trim())
                        + "','" + Escapa_Comillas(item.rnc_0603.Trim())
                        + "','" + Escapa_Comillas(item.direc_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.ciudad_0603.Trim())
                        + "','" + Escapa_Comillas(item.sector_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.actividad_0603.Trim())
                        + "'," + item.tiempo_est_0603.ToString()
                        + ",'" + Escapa_Comillas(item.email_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.whatsapp_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.instagram_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.twitter_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.facebook_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.telegram_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.wechat_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.linkedin_neg_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_ejec1_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_ejec1_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_ejec2_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_ejec2_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_ejec3_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_ejec3_0603.Trim())
                        + "','" + Escapa_Comillas(item.propietario_0603.Trim())
                        + "','" + Escapa_Comillas(item.direc_personal_0603.Trim())
                        + "','" + Escapa_Comillas(item.cedula_0603.Trim())
                        + "','" + Escapa_Comillas(item.whatsapp_sol_0603.Trim())
                        + "','" + Escapa_Comillas(item.profesion_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_residencial_0603.Trim())
                        + "','" + Escapa_Comillas(item.celular_sol_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_adi_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_empr1_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_empr2_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_empr3_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_com1_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_com2_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_com3_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_banco1_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_banco2_0603.Trim())
                        + "','" + Escapa_Comillas(item.num_cuenta_0603.Trim())
                        + "','" + Escapa_Comillas(item.num_cuenta2_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_bancario1_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_bancario2_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_fami1_0603.Trim())
                        + "','" + Escapa_Comillas(item.nombre_fami2_0603.Trim())
                        + "','" + Escapa_Comillas(item.direc_fami1_0603.Trim())
                        + "','" + Escapa_Comillas(item.direc_fami2_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_fami1_0603.Trim())
                        + "','" + Escapa_Comillas(item.tel_fami2_0603.Trim())
                        + "','" + Escapa_Comillas(item.compania_aseg_0603.Trim())
                        + "'," + item.prima_0603.ToString(CultureInfo.InvariantCulture)
                        + "," + item.monto_aseg_0603.ToString(CultureInfo.InvariantCulture)
                        + "," + item.capital_0603.ToString(CultureInfo.InvariantCulture)
                        + "," + item.credito_sol_0603.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.nombre_sol_0603.Trim())
                        + "','" + Escapa_Comillas(item.posicion_0603.Trim())
                        + "','" + Escapa_Comillas(item.creado_por_0603.Trim())
                        + "','" + item.fecha_cre_0603.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.modifi_por_0603.Trim())
                        + "','" + item.fecha_mod_0603.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }

                    if (!TodoOk)
                    {
                        Pasa_Respuesta_C("31", "No Pudo Grabar Formulario", ref Salida);
                        return Salida;
                    }
                    // SFirst marks the first pass of the photo loop, where the binary parameter is
                    // created. Later passes reuse that parameter.
                    bool SFirst = true;
                    #region fotos
                    foreach (var item in Datos.Lreg0603a)
                    {
                        // Unlike the other inserts, this one names its columns. The ? is the OleDb
                        // positional marker, filled by the single parameter on MyCommand. String
                        // fields are not trimmed, so a null becomes an empty literal instead of
                        // throwing. fecha uses yyyy-MM-dd with the current culture's time
                        // separator.
                        MySQL = "insert into reg0603a (compania_0603a, " +
                            " fecha_0603a, " +
                            " vendedor_0603a, " +
                            " comentario_0603a," +
                            " nombre_sol_0603a," +
                            " foto_0603a," +
                            " creado_por_0603a) " +
                            " values ('" +
                                   Escapa_Comillas(item.compania_0603a) + "','" +
                                   item.fecha_0603a.ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                                   Escapa_Comillas(item.vendedor_0603a) + "','" +
                                   Escapa_Comillas(item.comentario_0603a) + "','" +
                                   Escapa_Comillas(item.nombre_sol_0603a) + "'," +
                                   "?" + ",'" +
                                   Escapa_Comillas(item.creado_por_0603a) + "')";
                        // OleDb binds parameters by position, not name, so exactly one parameter
                        // must be present for the one ? marker. Creating it once and then changing
                        // its Value and Size keeps that count at one.
                        if (SFirst)
                        {
                            SFirst = false;
                            // Size is taken from the byte array length. A null foto_0603a throws
                            // here, outside the inner try, and the outer catch replies 01.
                            OleDbParameter oParam = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, item.foto_0603a.Length);
                            oParam.Value = item.foto_0603a;
                            MyCommand.Parameters.Add(oParam);
                        }
                        else
                        {
                            // The name @Imagen is only used to look the parameter up in the
                            // collection. Size is reset so the declared length matches each new
                            // image.
                            MyCommand.Parameters["@Imagen"].Value = item.foto_0603a;
                            MyCommand.Parameters["@Imagen"].Size = item.foto_0603a.Length;
                        }
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            // A skipped photo leaves the shared parameter in place, and the next
                            // photo overwrites its value.
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    #endregion

                    // Removes the photo parameter before the signature loop. Without this, the
                    // first signature pass would add a second parameter while its SQL has only one
                    // ? marker.
                    MyCommand.Parameters.Clear();

                    // Reset so the signature loop creates its own parameter on its first pass.
                    SFirst = true;
                    #region firmas
                    foreach (var item in Datos.Lreg0603x)
                    {
                        // This insert again uses named columns and a ? marker, with firma_0603x
                        // supplying the bytes. Values are not trimmed. A null firma_0603x throws
                        // at Length before the inner try.
                        MySQL = "insert into reg0603x (compania_0603x, " +
                            " fecha_0603x, " +
                            " vendedor_0603x, " +
                            " nombre_sol_0603x, " +
                            " firma_0603x) " +
                            " values ('" +
                                   Escapa_Comillas(item.compania_0603x) + "','" +
                                   item.fecha_0603x.ToString("yyyy-MM-dd HH:mm:ss") + "','" +
                                   Escapa_Comillas(item.vendedor_0603x) + "','" +
                                   Escapa_Comillas(item.nombre_sol_0603x) + "'," +
                                   "?" + ")";
                        if (SFirst)
                        {
                            SFirst = false;
                            OleDbParameter oParam = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, item.firma_0603x.Length);
                            oParam.Value = item.firma_0603x;
                            MyCommand.Parameters.Add(oParam);
                        }
                        else
                        {
                            MyCommand.Parameters["@Imagen"].Value = item.firma_0603x;
                            MyCommand.Parameters["@Imagen"].Size = item.firma_0603x.Length;
                        }

                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            // A matching error skips this signature. Any other error discards the
                            // form, its photos and the earlier signatures.
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    #endregion
                    // A single commit covers the reg0603, reg0603a and reg0603x rows. An empty
                    // photo or signature list does not stop it.
                    lTrans.Commit();
                    #endregion

                    Pasa_Respuesta_C("00", "OK", ref Salida);
                    return Salida;
                }
                catch (Exception E)
                {
                    // Covers null fields, null images, a null list and Commit failures, and
                    // replies 01 with the raw message.
                    Pasa_Respuesta_C("01", E.Message, ref Salida);
                    return Salida;
                }
            }
        }

        /// <summary>
        /// Stores an RI batch in one transaction: reg2009 rows first, then rows for reg2009h,
        /// reg2009a, reg2009b, reg2009c, reg2009k and reg2009kc in that order. After committing, it
        /// calls Ins_ReciboIngreso_Sap with the caller's vendedor.
        /// </summary>
        public string Pasa_RI(E_Base ii_EBase, string ii_Entrada)
        {
            long Sec = 0;
            string JSon = ii_Entrada;
            string JSonR = "";
            string Salida = "";

            E_RI Datos;

            #region Decodifica campos
            // Malformed JSON replies 30, and no connection is opened.
            try
            {
                Datos = JsonConvert.DeserializeObject<E_RI>(ii_Entrada);
            }
            catch (Exception)
            {
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Recibo Ingreso", ref Salida);
                return Salida;
            }
            #endregion

            #region array
            bool TodoOk = false;
            #endregion

            using (OleDbConnection MyConnection = new OleDbConnection(MyConnectionString))
            {
                try
                {
                    Sec = 0;
                    MyConnection.Open();
                    OleDbTransaction lTrans = MyConnection.BeginTransaction();
                    OleDbCommand MyCommand = MyConnection.CreateCommand();
                    MyCommand.Transaction = lTrans;

                    #region recibe datos
                    // Header rows go first. A non-matching error in any later loop rolls these
                    // back too, because all seven loops share lTrans.
                    foreach (var item in Datos.Lreg2009)
                    {
                        // The values follow reg2009's column order. Text fields are trimmed.
                        // p_descu, v_descu, abono, valor, tasa, valor_re and tasa_doc are unquoted
                        // invariant-culture numbers, so 0.18 stays 0.18 under any server culture.
                        // Dates use the invariant yyyy/MM/dd HH:mm:ss format.
                        MySQL = "insert reg2009 values ('" + Escapa_Comillas(item.compania_2009.Trim())
                        + "','" + Escapa_Comillas(item.cliente_2009.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009.Trim())
                        + "','" + item.fecha_2009.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.tipo_doc_2009.Trim())
                        + "','" + Escapa_Comillas(item.vendedor_2009.Trim())
                        + "','" + Escapa_Comillas(item.pais_2009.Trim())
                        + "','" + Escapa_Comillas(item.provincia_2009.Trim())
                        + "','" + Escapa_Comillas(item.municipio_2009.Trim())
                        + "','" + Escapa_Comillas(item.seccion_2009.Trim())
                        + "','" + Escapa_Comillas(item.paraje_2009.Trim())
                        + "','" + Escapa_Comillas(item.zona_2009.Trim())
                        + "','" + Escapa_Comillas(item.empleado_2009.Trim())
                        + "','" + Escapa_Comillas(item.statu_2009.Trim())
                        + "','" + Escapa_Comillas(item.encadenado_2009.Trim())
                        + "','" + Escapa_Comillas(item.paso_cnt_2009.Trim())
                        + "','" + Escapa_Comillas(item.audito_2009.Trim())
                        + "','" + Escapa_Comillas(item.activo_2009.Trim())
                        + "','" + Escapa_Comillas(item.tipo_cre_2009.Trim())
                        + "','" + Escapa_Comillas(item.tiene_desc_2009.Trim())
                        + "','" + Escapa_Comillas(item.impreso_2009.Trim())
                        + "'," + item.p_descu_2009.ToString(CultureInfo.InvariantCulture)
                        + "," + item.v_descu_2009.ToString(CultureInfo.InvariantCulture)
                        + "," + item.abono_2009.ToString(CultureInfo.InvariantCulture)
                        + "," + item.valor_2009.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.moneda_2009.Trim())
                        + "'," + item.tasa_2009.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.com_fis_2009.Trim())
                        + "'," + item.valor_re_2009.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.moneda_doc_2009.Trim())
                        + "'," + item.tasa_doc_2009.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.sec_cre_p_2009.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_p_2009.Trim())
                        + "','" + Escapa_Comillas(item.creado_por_2009.Trim())
                        + "','" + item.fecha_cre_2009.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.modifi_por_2009.Trim())
                        + "','" + item.fecha_mod_2009.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                            TodoOk = true;
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows carry compania, sec_cre and doc_cre in the same form as reg2009,
                    // plus an unquoted n_linea.
                    foreach (var item in Datos.Lreg2009h)
                    {
                        MySQL = "insert reg2009h values ('" + Escapa_Comillas(item.compania_2009h.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009h.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009h.Trim())
                        + "'," + item.n_linea_2009h.ToString()
                        + ",'" + Escapa_Comillas(item.concepto_2009h.Trim())
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows pair the sec_cre and doc_cre values with sec_deb and doc_deb
                    // values. abono and the two descu numbers use the invariant culture.
                    foreach (var item in Datos.Lreg2009a)
                    {
                        MySQL = "insert reg2009a values ('" + Escapa_Comillas(item.compania_2009a.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009a.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009a.Trim())
                        + "','" + Escapa_Comillas(item.sec_deb_2009a.Trim())
                        + "','" + Escapa_Comillas(item.doc_deb_2009a.Trim())
                        + "','" + Escapa_Comillas(item.descu_articulo_2009a.Trim())
                        + "'," + item.abono_2009a.ToString(CultureInfo.InvariantCulture)
                        + "," + item.p_descu_2009a.ToString(CultureInfo.InvariantCulture)
                        + "," + item.v_descu_2009a.ToString(CultureInfo.InvariantCulture)
                        + ")";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows hold only the three key values and an invariant-culture valor.
                    foreach (var item in Datos.Lreg2009b)
                    {
                        MySQL = "insert reg2009b values ('" + Escapa_Comillas(item.compania_2009b.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009b.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009b.Trim())
                        + "'," + item.valor_2009b.ToString(CultureInfo.InvariantCulture)
                        + ")";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows add sec_sal and doc_sal values and an unquoted n_linea to the key
                    // values.
                    foreach (var item in Datos.Lreg2009c)
                    {
                        MySQL = "insert reg2009c values ('" + Escapa_Comillas(item.compania_2009c.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009c.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009c.Trim())
                        + "','" + Escapa_Comillas(item.sec_sal_2009c.Trim())
                        + "','" + Escapa_Comillas(item.doc_sal_2009c.Trim())
                        + "'," + item.n_linea_2009c.ToString()
                        + "," + item.p_descu_2009c.ToString(CultureInfo.InvariantCulture)
                        + "," + item.v_descu_2009c.ToString(CultureInfo.InvariantCulture)
                        + ")";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows take n_linea, tipo_doc, doc_num, valor, descr, an
                    // invariant-formatted fecha and two more text fields, in reg2009k's column
                    // order.
                    foreach (var item in Datos.Lreg2009k)
                    {
                        MySQL = "insert reg2009k values ('" + Escapa_Comillas(item.compania_2009k.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009k.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009k.Trim())
                        + "'," + item.n_linea_2009k.ToString()
                        + ",'" + Escapa_Comillas(item.tipo_doc_2009k.Trim())
                        + "','" + Escapa_Comillas(item.doc_num_2009k.Trim())
                        + "'," + item.valor_2009k.ToString(CultureInfo.InvariantCulture)
                        + ",'" + Escapa_Comillas(item.descr_2009k.Trim())
                        + "','" + item.fecha_2009k.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)
                        + "','" + Escapa_Comillas(item.auditada_2009k.Trim())
                        + "','" + Escapa_Comillas(item.depositada_2009k.Trim())
                        + "')";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            // A matching error passes over the row. Any other error rolls back the
                            // whole batch, including the header rows.
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // These rows finish the batch with an unquoted n_linea and an
                    // invariant-culture valor_comi.
                    foreach (var item in Datos.Lreg2009kc)
                    {
                        MySQL = "insert reg2009kc values ('" + Escapa_Comillas(item.compania_2009kc.Trim())
                        + "','" + Escapa_Comillas(item.sec_cre_2009kc.Trim())
                        + "','" + Escapa_Comillas(item.doc_cre_2009kc.Trim())
                        + "'," + item.n_linea_2009kc.ToString()
                        + ",'" + Escapa_Comillas(item.tipo_doc_2009kc.Trim())
                        + "'," + item.valor_comi_2009kc.ToString(CultureInfo.InvariantCulture)
                        + ")";
                        MyCommand.CommandText = MySQL;
                        try
                        {
                            Sec = MyCommand.ExecuteNonQuery();
                        }
                        catch (Exception e)
                        {
                            string Error = e.Message.ToString().ToUpper();

                            string SErrortotMayus = Error.ToUpper().Trim();

                            int Idx1 = SErrortotMayus.IndexOf(this.SInsert);
                            int Idx2 = SErrortotMayus.IndexOf(this.SDuplicate);
                            if (Idx1 >= 0 || Idx2 >= 0)
                                continue;
                            try
                            {
                                lTrans.Rollback();
                            }
                            catch (Exception)
                            { }
                            Pasa_Respuesta_C("01", Error, ref Salida);
                            return Salida;
                        }
                    }
                    // All seven tables commit together, before the sync call.
                    lTrans.Commit();
                    #endregion
                    // Ins_ReciboIngreso_Sap gets the vendedor from ii_EBase. Its result only
                    // chooses between reply 00 and 01, since the rows are already committed either
                    // way. A null ii_EBase throws here and ends in the outer catch.
                    if (Ins_ReciboIngreso_Sap(ii_EBase.vendedor))
                        Pasa_Respuesta_C("00", "OK", ref Salida);
                    else
                        Pasa_Respuesta_C("01", "No Pudo Sincronizar Recibo", ref Salida);
                    return Salida;
                }
                catch (Exception E)
                {
                    // Besides insert and commit failures, this also catches exceptions from the
                    // sync call, which runs after the rows were committed.
                    Pasa_Respuesta_C("01", E.Message, ref Salida);
                    return Salida;
                }
            }
        }
    }
}
