/*
 * Takes an invoice message in JSON, turns it into an E_Facturas object, and writes its row lists
 * into the reg3023 and reg3024 family of tables inside one OLE DB transaction. The header list
 * Lreg3023 is written first, then each detail list in a fixed order, then the signature and photo
 * images, and Lreg3023ss last. Most tables go through Prepara_Insert, which rebuilds the shared
 * command's positional parameters for each row. The two image tables instead create one set of
 * named parameters and reuse it across rows. An insert whose error message contains SInsert or
 * SDuplicate is skipped, any other insert error rolls back and ends the call, and only a full pass
 * through every list commits. Each outcome is reported as a string built by Pasa_Respuesta_C: "00"
 * on commit, "01" on a database or runtime error, and "30" when the JSON cannot be parsed.
 */
using System;
using System.Globalization;
using System.Data.OleDb;
using System.Web;
using Newtonsoft.Json;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// ii_Entrada must be JSON that maps onto E_Facturas. Failures raised inside the try blocks
        /// below become a response string rather than an exception, so the caller reads the outcome
        /// from the returned text.
        /// </summary>
        public string Pasa_Factura(E_Base ii_EBase, string ii_Entrada)
        {
            // Error receives the affected-row count from each ExecuteNonQuery and is overwritten
            // by every insert. The response sent back does not depend on it.
            Int64 Error = 0;
            string WSalida = ii_Entrada;
            string Resultado = "";
            // Parametro2 is passed by ref to Pasa_Respuesta_C, which fills it with the response.
            // Every return in this method hands back this variable.
            string Parametro2 = "";
            // EA is replaced by the deserialized object. If the input is the JSON literal null,
            // DeserializeObject yields null and the first foreach throws inside the outer try, so
            // that input gets an "01" response instead of "30".
            E_Facturas EA = new E_Facturas();

            try
            {
                // The row lists are read straight from the JSON. A list missing from the message
                // is not replaced by an empty one here, so its foreach would throw and be answered
                // by the outer catch.
                EA = JsonConvert.DeserializeObject<E_Facturas>(ii_Entrada);
            }
            catch (Exception e)
            {
                // A message that cannot be parsed never opens a connection. It is answered with
                // code "30" and a fixed text, and the exception's own message is not passed on.
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Factura", ref Parametro2);
                return Parametro2;
            }


            // myParm is only used by the signature and photo loops, to build a binary parameter
            // whose size is set explicitly.
            OleDbParameter myParm;
            Boolean Grabo1 = false;
            //---------
            using (OleDbConnection myConnection = new OleDbConnection(MyConnectionString))
            {
                // This try covers opening the connection, starting the transaction, every loop and
                // the commit. A null list, a null string field reaching Trim, or a failing Commit
                // all land in the catch at the end of the method.
                try
                {
                    // Error is reset before any insert runs, so it only ever holds a count from
                    // this call.
                    Error = 0;
                    // The connection is opened only after parsing succeeded. MyConnectionString
                    // belongs to the class.
                    myConnection.Open();
                    OleDbTransaction myTrans;
                    // Every insert below joins this single transaction, so the rows written in
                    // this call are either committed together or not at all.
                    myTrans = myConnection.BeginTransaction();
                    OleDbCommand myCommand = myConnection.CreateCommand();
                    // One command object is reused for every insert. Its Transaction must be set,
                    // because OLE DB refuses to run a command on a connection with a pending local
                    // transaction unless the command is enlisted in it.
                    myCommand.Transaction = myTrans;
                    //------Encabezado de Salida---------
                    foreach (E_reg3023 CA in EA.Lreg3023)
                    {
                        // Prepara_Insert clears the command's parameters and rebuilds them for
                        // each row. The order of this array must match the column order of reg3023
                        // exactly, because the statement gives no column list and OLE DB binds "?"
                        // markers by position only. Dates are sent as text in the form yyyy/MM/dd
                        // HH:mm:ss, for example 2024/01/05 14:30:00. Dates and decimals are written
                        // with the invariant culture, so their separators do not follow the thread's.
                        MySQL = Prepara_Insert(myCommand, "reg3023", new object[] {
                        CA.compania_3023.Trim(),
                        CA.sec_sal_3023.Trim(),
                        CA.doc_sal_3023.Trim(),
                        CA.fecha_3023.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                        CA.tipo_doc_3023.Trim(),
                        CA.cliente_3023.Trim(),
                        CA.vendedor_3023.Trim(),
                        CA.municipio_3023.Trim(),
                        CA.zona_3023.Trim(),
                        CA.empleado_3023.Trim(),
                        CA.moneda_3023.Trim(),
                        CA.tasa_3023.ToString(CultureInfo.InvariantCulture),
                        CA.auto_cxc_3023.Trim(),
                        CA.contado_3023.Trim(),
                        CA.che_npieza_3023.Trim(),
                        CA.salida_3023.Trim(),
                        CA.para_despacho_3023.Trim(),
                        CA.statu_3023.Trim(),
                        CA.paga_al_ven_3023.Trim(),
                        CA.audito_3023.Trim(),
                        CA.traspaso_3023.Trim(),
                        CA.apli_impuesto_3023.Trim(),
                        CA.t_precio_3023.Trim(),
                        CA.espera_despacho_3023.Trim(),
                        CA.doc_ord_3023.Trim(),
                        CA.sec_ped_3023.Trim(),
                        CA.doc_ped_3023.Trim(),
                        CA.sec_cot_3023.Trim(),
                        CA.doc_cot_3023.Trim(),
                        CA.sec_con_3023.Trim(),
                        CA.doc_con_3023.Trim(),
                        CA.dia_vence_3023.ToString(),
                        CA.descuento_3023.ToString(CultureInfo.InvariantCulture),
                        CA.impuesto_3023.ToString(CultureInfo.InvariantCulture),
                        CA.valor_3023.ToString(CultureInfo.InvariantCulture),
                        CA.abono_3023.ToString(CultureInfo.InvariantCulture),
                        CA.valor_re_3023.ToString(CultureInfo.InvariantCulture),
                        CA.valor_cxc_3023.ToString(CultureInfo.InvariantCulture),
                        CA.cant_art_3023.ToString(CultureInfo.InvariantCulture),
                        CA.com_fis_3023.Trim(),
                        CA.rnc_3023.Trim(),
                        CA.creado_por_3023.Trim(),
                        CA.fecha_cre_3023.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                        CA.modifi_por_3023.Trim(),
                        CA.fecha_mod_3023.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            // Only the row count is returned. No key or identity value is read
                            // back, because every key column is supplied by the message.
                            Error = myCommand.ExecuteNonQuery();
                            Grabo1 = true;
                        }
                        catch (Exception ex)
                        {
                            // The message is upper-cased so that SInsert and SDuplicate are
                            // searched for in upper-case text. The same upper-cased oMensaje is
                            // the text returned to the caller on failure.
                            string oMensaje = ex.Message.ToString().ToUpper();
                            // mMensaje is only a trimmed copy used for the search. The reply still
                            // uses oMensaje.
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            // A message containing either marker is treated as a rejected
                            // duplicate key. That row is skipped and the loop goes on to the next
                            // one.
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                // continue leaves the transaction open. Suppose an invoice is sent
                                // a second time and its header already exists: the header row is
                                // skipped, every detail row is still tried, and if every failure
                                // is of this kind the call ends with "00".
                                continue;
                            }
                            try
                            {
                                // Rollback is wrapped so that an error raised while rolling back
                                // does not replace the insert error being reported.
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            // Any other insert error ends the method with code "01" and the
                            // upper-cased message. The rows inserted earlier in this call are
                            // undone by the rollback above.
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023h CA in EA.Lreg3023h)
                    {
                        // reg3023h rows carry five values: the company, sec_sal and doc_sal of
                        // their row, a line number converted with ToString(), and a trimmed
                        // comment. The same skip-or-rollback rule as the header loop applies.
                        MySQL = Prepara_Insert(myCommand, "reg3023h", new object[] {
                        CA.compania_3023h.Trim(),
                        CA.sec_sal_3023h.Trim(),
                        CA.doc_sal_3023h.Trim(),
                        CA.n_linea_3023h.ToString(),
                        CA.comenta_3023h.Trim() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // This loop searches the upper-cased message directly, without making
                            // a trimmed copy first.
                            string oMensaje = ex.Message.ToString().ToUpper();
                            //Primary Key No acepta duplicados
                            if (oMensaje.IndexOf(SInsert) >= 0 || oMensaje.IndexOf(SDuplicate) >= 0)
                                continue;
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023a CA in EA.Lreg3023a)
                    {
                        // reg3023a takes twenty-one values in column order. Quantities, prices,
                        // tax, amount, commission, points and extra charge are numbers written
                        // with the invariant culture, so 12.5 goes out as "12.5" even where the
                        // thread's culture writes "12,5".
                        MySQL = Prepara_Insert(myCommand, "reg3023a", new object[] {
                        CA.compania_3023a.Trim(),
                        CA.sec_sal_3023a.Trim(),
                        CA.doc_sal_3023a.Trim(),
                        CA.n_linea_3023a.ToString(),
                        CA.articulo_3023a.Trim(),
                        CA.almacen_3023a.Trim(),
                        CA.t_unidad_m_3023a.Trim(),
                        CA.cant_art_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.precio_b_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.precio_vn_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.t_unidad_l_3023a.Trim(),
                        CA.cant_art_l_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.precio_bl_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.precio_vnl_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.impuesto_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.importe_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.imp_inclu_precio_3023a.Trim(),
                        CA.espera_despacho_3023a.Trim(),
                        CA.comision_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.punto_3023a.ToString(CultureInfo.InvariantCulture),
                        CA.cargo_adi_3023a.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        // A failure here after some header rows were skipped as duplicates still
                        // rolls back everything written in this call.
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023b CA in EA.Lreg3023b)
                    {
                        // reg3023b takes nine values. Here impuesto_3023b and valor_por_3023b are
                        // strings and are trimmed, while tasa and valor are numbers formatted with
                        // the invariant culture.
                        MySQL = Prepara_Insert(myCommand, "reg3023b", new object[] {
                        CA.compania_3023b.Trim(),
                        CA.sec_sal_3023b.Trim(),
                        CA.doc_sal_3023b.Trim(),
                        CA.n_linea_3023b.ToString(),
                        CA.impuesto_3023b.Trim(),
                        CA.moneda_3023b.Trim(),
                        CA.tasa_3023b.ToString(CultureInfo.InvariantCulture),
                        CA.valor_por_3023b.Trim(),
                        CA.valor_3023b.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023c CA in EA.Lreg3023c)
                    {
                        // reg3023c takes six values. The last two are the numeric discount fields,
                        // both formatted with the invariant culture.
                        MySQL = Prepara_Insert(myCommand, "reg3023c", new object[] {
                        CA.compania_3023c.Trim(),
                        CA.sec_sal_3023c.Trim(),
                        CA.doc_sal_3023c.Trim(),
                        CA.n_linea_3023c.ToString(),
                        CA.descuento_p_3023c.ToString(CultureInfo.InvariantCulture),
                        CA.descuento_v_3023c.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023d CA in EA.Lreg3023d)
                    {
                        // reg3023d takes six values per line: the line number, then the trimmed
                        // serial_art and modulo strings.
                        MySQL = Prepara_Insert(myCommand, "reg3023d", new object[] {
                        CA.compania_3023d.Trim(),
                        CA.sec_sal_3023d.Trim(),
                        CA.doc_sal_3023d.Trim(),
                        CA.n_linea_3023d.ToString(),
                        CA.serial_art_3023d.Trim(),
                        CA.modulo_3023d.Trim() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023g CA in EA.Lreg3023g)
                    {
                        // reg3023g takes five values, with descr_3023g trimmed like the other text
                        // fields.
                        MySQL = Prepara_Insert(myCommand, "reg3023g", new object[] {
                        CA.compania_3023g.Trim(),
                        CA.sec_sal_3023g.Trim(),
                        CA.doc_sal_3023g.Trim(),
                        CA.n_linea_3023g.ToString(),
                        CA.descr_3023g.Trim() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023i CA in EA.Lreg3023i)
                    {
                        // reg3023i takes no line number. Its fourth value is cliente_3023i and its
                        // fifth is t_puntos_3023i, formatted with the invariant culture.
                        MySQL = Prepara_Insert(myCommand, "reg3023i", new object[] {
                        CA.compania_3023i.Trim(),
                        CA.sec_sal_3023i.Trim(),
                        CA.doc_sal_3023i.Trim(),
                        CA.cliente_3023i.Trim(),
                        CA.t_puntos_3023i.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023k CA in EA.Lreg3023k)
                    {
                        // reg3023k takes eleven values, including a date written as text in the
                        // same yyyy/MM/dd HH:mm:ss form as the header dates.
                        MySQL = Prepara_Insert(myCommand, "reg3023k", new object[] {
                        CA.compania_3023k.Trim(),
                        CA.sec_sal_3023k.Trim(),
                        CA.doc_sal_3023k.Trim(),
                        CA.n_linea_3023k.ToString(),
                        CA.tipo_doc_3023k.Trim(),
                        CA.doc_num_3023k.Trim(),
                        CA.valor_3023k.ToString(CultureInfo.InvariantCulture),
                        CA.descr_3023k.Trim(),
                        CA.fecha_3023k.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                        CA.auditada_3023k.Trim(),
                        CA.depositada_3023k.Trim() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3024d CA in EA.Lreg3024d)
                    {
                        // reg3024d takes seven values and no line number. After the three leading
                        // key values come sec_ent and doc_ent, a trimmed tipo_dev, and a numeric
                        // valor.
                        MySQL = Prepara_Insert(myCommand, "reg3024d", new object[] {
                        CA.compania_3024d.Trim(),
                        CA.sec_sal_3024d.Trim(),
                        CA.doc_sal_3024d.Trim(),
                        CA.sec_ent_3024d.Trim(),
                        CA.doc_ent_3024d.Trim(),
                        CA.tipo_dev_3024d.Trim(),
                        CA.valor_3024d.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3024e CA in EA.Lreg3024e)
                    {
                        // reg3024e takes two line numbers, n_linea_s and n_linea_e, each converted
                        // with ToString(). sec_ent and doc_ent sit between them, and a quantity
                        // comes last.
                        MySQL = Prepara_Insert(myCommand, "reg3024e", new object[] {
                        CA.compania_3024e.Trim(),
                        CA.sec_sal_3024e.Trim(),
                        CA.doc_sal_3024e.Trim(),
                        CA.n_linea_s_3024e.ToString(),
                        CA.sec_ent_3024e.Trim(),
                        CA.doc_ent_3024e.Trim(),
                        CA.n_linea_e_3024e.ToString(),
                        CA.cant_art_3024e.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3024f CA in EA.Lreg3024f)
                    {
                        // reg3024f takes six text values and no numeric field, so no value here
                        // needs culture formatting.
                        MySQL = Prepara_Insert(myCommand, "reg3024f", new object[] {
                        CA.compania_3024f.Trim(),
                        CA.sec_sal_3024f.Trim(),
                        CA.doc_sal_3024f.Trim(),
                        CA.proveedor_3024f.Trim(),
                        CA.sec_cxp_3024f.Trim(),
                        CA.doc_cxp_3024f.Trim() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3024g CA in EA.Lreg3024g)
                    {
                        // reg3024g takes four key values and two amounts, importe_dev and
                        // impuesto_dev, both formatted with the invariant culture.
                        MySQL = Prepara_Insert(myCommand, "reg3024g", new object[] {
                        CA.compania_3024g.Trim(),
                        CA.sec_sal_3024g.Trim(),
                        CA.doc_sal_3024g.Trim(),
                        CA.n_linea_3024g.ToString(),
                        CA.importe_dev_3024g.ToString(CultureInfo.InvariantCulture),
                        CA.impuesto_dev_3024g.ToString(CultureInfo.InvariantCulture) });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //Grabar Firmas
                    Boolean Grabo2 = false;
                    // This clear removes the @p parameters left by the last Prepara_Insert call.
                    // Without it, the four new parameters would come after those, and the "?"
                    // markers would bind to the wrong values.
                    myCommand.Parameters.Clear();
                    foreach (E_reg3024x CA in EA.Lreg3024x)
                    {
                        // Unlike the Prepara_Insert tables, this statement names its columns, so
                        // the four markers bind to compania, sec_sal, doc_sal and firma in that
                        // order whatever the table's column order is.
                        MySQL = "insert into reg3024x " +
                                        " (compania_3024x, " +
                                        " sec_sal_3024x, " +
                                        " doc_sal_3024x, " +
                                        " firma_3024x) " +
                                "values (?,?,?," +
                                        "?)";

                        // The parameter set is created on the first row and only updated after
                        // that, so the names used in the else branch exist from the second row on.
                        // When Lreg3024x is empty, nothing is added at all.
                        if (Grabo2 == false)
                        {
                            Grabo2 = true;
                            // Null strings are sent as "". Unlike the values passed through
                            // Prepara_Insert, these are not trimmed.
                            myCommand.Parameters.AddWithValue("@Compania", CA.compania_3024x ?? "");
                            myCommand.Parameters.AddWithValue("@SecSal", CA.sec_sal_3024x ?? "");
                            myCommand.Parameters.AddWithValue("@DocSal", CA.doc_sal_3024x ?? "");
                            // The signature is sent as LongVarBinary with its size set to its byte
                            // length. A null firma_3024x makes .Length throw, which reaches the
                            // outer catch and is answered with "01".
                            myParm = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, CA.firma_3024x.Length);
                            myParm.Value = CA.firma_3024x;
                            myCommand.Parameters.Add(myParm);
                        }
                        else
                        {
                            myCommand.Parameters["@Compania"].Value = CA.compania_3024x ?? "";
                            myCommand.Parameters["@SecSal"].Value = CA.sec_sal_3024x ?? "";
                            myCommand.Parameters["@DocSal"].Value = CA.doc_sal_3024x ?? "";
                            // The value is replaced for each row, and the size on the next line
                            // follows it.
                            myCommand.Parameters["@Imagen"].Value = CA.firma_3024x;
                            // Size is updated with each image. Take a first signature of 2,000
                            // bytes and a second of 5,000 bytes: if the size stayed at 2,000, the
                            // provider could send only the first 2,000 bytes of the second image.
                            myCommand.Parameters["@Imagen"].Size = CA.firma_3024x.Length;
                        }
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            // Image rows follow the same rule as the other tables. A matched
                            // duplicate message skips the row, and anything else rolls back and
                            // returns "01".
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //Grabar Fotos
                    myCommand.Parameters.Clear();
                    // The clear just above dropped the four signature parameters. Because Grabo3
                    // starts false, the photo loop adds its own set on its first row instead of
                    // updating names that no longer exist.
                    Boolean Grabo3 = false;
                    foreach (E_reg3024z CA in EA.Lreg3024z)
                    {
                        // reg3024z uses the same explicit column list, with foto_3024z as the
                        // binary fourth value.
                        MySQL = "insert into reg3024z " +
                                        " (compania_3024z, " +
                                        " sec_sal_3024z, " +
                                        " doc_sal_3024z, " +
                                        " foto_3024z) " +
                                "values (?,?,?," +
                                        "?)";
                        if (Grabo3 == false)
                        {
                            Grabo3 = true;
                            myCommand.Parameters.AddWithValue("@Compania", CA.compania_3024z ?? "");
                            myCommand.Parameters.AddWithValue("@SecSal", CA.sec_sal_3024z ?? "");
                            myCommand.Parameters.AddWithValue("@DocSal", CA.doc_sal_3024z ?? "");
                            // As with signatures, a null foto_3024z throws on .Length and is
                            // answered by the outer catch.
                            myParm = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, CA.foto_3024z.Length);
                            myParm.Value = CA.foto_3024z;
                            myCommand.Parameters.Add(myParm);
                        }
                        else
                        {
                            myCommand.Parameters["@Compania"].Value = CA.compania_3024z ?? "";
                            myCommand.Parameters["@SecSal"].Value = CA.sec_sal_3024z ?? "";
                            myCommand.Parameters["@DocSal"].Value = CA.doc_sal_3024z ?? "";
                            myCommand.Parameters["@Imagen"].Value = CA.foto_3024z;
                            // The photo's size is refreshed for each row for the same reason as
                            // with signatures.
                            myCommand.Parameters["@Imagen"].Size = CA.foto_3024z.Length;
                        }
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    //
                    foreach (E_reg3023ss CA in EA.Lreg3023ss)
                    {
                        // reg3023ss is written last through Prepara_Insert, which clears the photo
                        // parameters before adding its own. The values are the three keys, then
                        // cliente, then n_linea.
                        MySQL = Prepara_Insert(myCommand, "reg3023ss", new object[] {
                        CA.compania_3023ss.Trim(),
                        CA.sec_sal_3023ss.Trim(),
                        CA.doc_sal_3023ss.Trim(),
                        CA.cliente_3023ss.Trim(),
                        CA.n_linea_3023ss.ToString() });
                        //----
                        myCommand.CommandText = MySQL;
                        try
                        {
                            Error = myCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            string oMensaje = ex.Message.ToString().ToUpper();
                            string mMensaje = oMensaje.ToUpper().Trim();
                            //Primary Key No acepta duplicados
                            int sInsert = mMensaje.IndexOf(SInsert);
                            int sDuplicate = mMensaje.IndexOf(SDuplicate);
                            if (sInsert >= 0 || sDuplicate >= 0)
                            {
                                continue;
                            }
                            try
                            {
                                myTrans.Rollback();
                            }
                            catch (Exception)
                            {
                            }
                            Pasa_Respuesta_C("01", oMensaje, ref Parametro2);
                            return Parametro2;
                        }
                    }
                    // Commit is reached only after every list has been walked. Rows skipped as
                    // duplicates are simply absent from what is committed.
                    myTrans.Commit();  
                    // Success is reported as code "00" with the text "OK".
                    Pasa_Respuesta_C("00", "OK", ref Parametro2);
                    return Parametro2;
                }
                catch (Exception ex)
                {
                    // This catch returns the raw ex.Message, not upper-cased. No Rollback is
                    // called here, so the transaction is left uncommitted when the using block
                    // disposes the connection.
                    Pasa_Respuesta_C("01",ex.Message, ref Parametro2);
                    return Parametro2;
                }
            }
        }

        //Arma la sentencia insert con parametros posicionales
        private static string Prepara_Insert(OleDbCommand ii_Command, string ii_Tabla, object[] ii_Valores)
        {
            // Clearing first means each call leaves exactly as many parameters as ii_Valores has
            // elements, which is the number of markers built below.
            ii_Command.Parameters.Clear();
            // Each array element gets one "?" marker, so a five-value array yields five markers.
            string[] Marcas = new string[ii_Valores.Length];
            for (int i = 0; i < ii_Valores.Length; i++)
            {
                Marcas[i] = "?";
                // The names @p0, @p1 and so on only label the parameters, since OLE DB binds "?"
                // markers by position. Null elements are sent as "". Every caller in this method
                // passes strings, so each column receives text.
                ii_Command.Parameters.AddWithValue("@p" + i.ToString(), ii_Valores[i] ?? "");
            }
            // For five values the result is "insert reg3023h values (?,?,?,?,?)". ii_Tabla is
            // placed into the text as given, and every call in this method passes a literal table
            // name.
            return "insert " + ii_Tabla + " values (" + String.Join(",", Marcas) + ")";
        }
    }
}
