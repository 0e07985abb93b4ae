/*
 * Takes a JSON order, quote or client-visit payload, deserializes it and inserts each of its row
 * lists into the matching table, all on one OleDb connection and transaction. Each row follows the
 * same cycle: build the SQL text with numbers and dates inlined, bind the text fields as
 * positional parameters through Carga_Parametros, then execute. A failed row is either skipped or
 * triggers a rollback and an error reply. After every list runs, the work is committed, and orders
 * and quotes then call a sync method whose result picks the reply built by Pasa_Respuesta_C.
 */
using System;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using System.Data.OleDb;
using System.Net.Mail;

namespace WSV001
{
    public partial class WWS_DB
    {
        //*****************************************************
        public string Pasa_Pedido(E_Base ii_EBase, string ii_Entrada)
        {
            // Respuesta starts empty and is filled only through Pasa_Respuesta_C; each exit path
            // sets it once and returns it.
            long OK = 0;
            String In_Trama2 = ii_Entrada;
            String Mensaje;
            String Respuesta = "";
            E_Pedido En_reg;

            // Preparo la Rsta
            try { En_reg = JsonConvert.DeserializeObject<E_Pedido>(ii_Entrada); }
            catch (Exception)
            {
                // Code "30" is kept for payloads that Json.NET cannot turn into E_Pedido. No
                // connection has been opened at this point, so nothing needs undoing.
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Pedido", ref Respuesta);
                return Respuesta;
            }

            // Inserto los Registros
            String Ls_Erro; bool as_Erro = false;
            // The using disposes the connection on every return inside the try, including the
            // early error returns from the loops.
            using (OleDbConnection En_con = new OleDbConnection(MyConnectionString))
                try
                {
                    OK = 0;
                    En_con.Open();
                    // Every insert of the order, from the header to the signatures, shares this
                    // transaction, so a rollback in any loop drops all rows already written by
                    // this call.
                    OleDbTransaction insertTransaction = En_con.BeginTransaction();
                    OleDbCommand En_Com = En_con.CreateCommand();
                    En_Com.Transaction = insertTransaction;
                    // Header rows go first, then the detail lists in a fixed order. Each loop
                    // reuses the same command and rebinds its parameters per row. A null list
                    // makes the foreach throw, which lands in the outer catch as "01".
                    foreach (E_reg3203 En_Reg in En_reg.Lreg3203)
                    { 
                        // Numbers and dates are inlined with InvariantCulture, so a value of
                        // 1234.5 is written as 1234.5 and not 1234,5. A comma would split it into
                        // two column values. Dates use yyyy/MM/dd HH:mm:ss, and fecha_3203 fills
                        // both the fourth column and the later creation-date slot. The text holds
                        // 27 '?' placeholders.
                        MySQL = "insert reg3203 values (?,?,?,'" + En_Reg.fecha_3203.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?,?,?,?,?,?,?," + En_Reg.tasa_3203.ToString(CultureInfo.InvariantCulture) + ",?,?,?,?,?,?,?,?,?,?,?,?,?,?,?," + En_Reg.dia_vence_3203 + "," + En_Reg.descuento_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.impuesto_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.abono_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_re_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_cxc_3203.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cant_art_3203.ToString(CultureInfo.InvariantCulture) + ",?,'" + En_Reg.fecha_3203.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?,'" + En_Reg.fecha_mod_3203.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')"; 
                        // These 27 values bind to the 27 placeholders strictly by position, so
                        // their order must follow the column order of the '?' marks in the SQL
                        // text. Trim runs before the call, so a null field throws here rather than
                        // reaching the null check in Carga_Parametros.
                        Carga_Parametros(En_Com, En_Reg.compania_3203.Trim(), En_Reg.sec_ped_3203.Trim(), En_Reg.doc_ped_3203.Trim(), En_Reg.tipo_doc_3203.Trim(), En_Reg.cliente_3203.Trim(), En_Reg.vendedor_3203.Trim(), En_Reg.municipio_3203.Trim(), En_Reg.zona_3203.Trim(), En_Reg.empleado_3203.Trim(), En_Reg.moneda_3203.Trim(), En_Reg.auto_cxc_3203.Trim(), En_Reg.contado_3203.Trim(), En_Reg.che_npieza_3203.Trim(), En_Reg.salida_3203.Trim(), En_Reg.para_despacho_3203.Trim(), En_Reg.statu_3203.Trim(), En_Reg.paga_al_ven_3203.Trim(), En_Reg.audito_3203.Trim(), En_Reg.traspaso_3203.Trim(), En_Reg.apli_impuesto_3203.Trim(), En_Reg.t_precio_3203.Trim(), En_Reg.espera_despacho_3203.Trim(), En_Reg.doc_ord_3203.Trim(), En_Reg.sec_cot_3203.Trim(), En_Reg.doc_cot_3203.Trim(), En_Reg.creado_por_3203.Trim(), En_Reg.modifi_por_3203.Trim());
                        En_Com.CommandText = MySQL;
                        // OK receives the affected-row count, but it does not decide the reply.
                        // Only an exception changes the flow.
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            // The message is upper-cased here, and that upper-cased text is what
                            // the caller gets back in the "01" reply.
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            // The search runs on an upper-cased message, so it can match SInsert
                            // or SDuplicate only if those markers are themselves upper-case.
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            // A row whose error message contains either marker is skipped. The
                            // loop goes on to the next row and the transaction is neither rolled
                            // back nor stopped.
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            // A failing Rollback is swallowed so the original insert error is
                            // still the one reported.
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            // Any other insert error ends the whole call with "01". Rows of later
                            // lists are never attempted.
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch  
                    } // foreach

                    // Comment lines for the order. The text has four placeholders, with the line
                    // number inlined between the third and fourth.
                    foreach (E_reg3203h En_Reg in En_reg.Lreg3203h)
                    {
                        // Example: for n_linea_3203h = 2 the text reads values (?,?,?,2,?). The
                        // four bound values are company, order sequence, order document and the
                        // trimmed comment.
                        MySQL = "insert reg3203h values (?,?,?," + En_Reg.n_linea_3203h + ",?)"; 
                        Carga_Parametros(En_Com, En_Reg.compania_3203h.Trim(), En_Reg.sec_ped_3203h.Trim(), En_Reg.doc_ped_3203h.Trim(), En_Reg.comenta_3203h.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Article detail lines: 9 text placeholders, matched in order by the 9 values
                    // below, with quantities, prices, tax, amount and extra charge inlined.
                    foreach (E_reg3203a En_Reg in En_reg.Lreg3203a)
                    {
                        // The primary and secondary unit quantities and prices
                        // (cant_art/precio_b/precio_vn and their l variants) are all inlined with
                        // InvariantCulture.
                        MySQL = "insert reg3203a values (?,?,?," + En_Reg.n_linea_3203a + ",?,?,?," + En_Reg.cant_art_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_b_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_vn_3203a.ToString(CultureInfo.InvariantCulture) + ",?," + En_Reg.cant_art_l_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_bl_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_vnl_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.impuesto_3203a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.importe_3203a.ToString(CultureInfo.InvariantCulture) + ",?,?," + En_Reg.cargo_adi_3203a.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203a.Trim(), En_Reg.sec_ped_3203a.Trim(), En_Reg.doc_ped_3203a.Trim(), En_Reg.articulo_3203a.Trim(), En_Reg.almacen_3203a.Trim(), En_Reg.t_unidad_m_3203a.Trim(), En_Reg.t_unidad_l_3203a.Trim(), En_Reg.imp_inclu_precio_3203a.Trim(), En_Reg.espera_despacho_3203a.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Tax lines per order. tasa and valor are inlined, and six text values fill
                    // the six placeholders.
                    foreach (E_reg3203b En_Reg in En_reg.Lreg3203b)
                    {
                        // The placeholder order is company, sequence, document, then line number
                        // (inlined), tax code, currency, rate (inlined), valor_por and value
                        // (inlined). The six bound values follow that same order.
                        MySQL = "insert reg3203b values (?,?,?," + En_Reg.n_linea_3203b + ",?,?," + En_Reg.tasa_3203b.ToString(CultureInfo.InvariantCulture) + ",?," + En_Reg.valor_3203b.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203b.Trim(), En_Reg.sec_ped_3203b.Trim(), En_Reg.doc_ped_3203b.Trim(), En_Reg.impuesto_3203b.Trim(), En_Reg.moneda_3203b.Trim(), En_Reg.valor_por_3203b.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Discount lines. Only the three key fields are parameters; the line number
                    // and both discount figures are inlined.
                    foreach (E_reg3203c En_Reg in En_reg.Lreg3203c)
                    {
                        // descuento_p and descuento_v are written as invariant numbers, for
                        // example 10 and 25.5, giving values (?,?,?,n,10,25.5).
                        MySQL = "insert reg3203c values (?,?,?," + En_Reg.n_linea_3203c + "," + En_Reg.descuento_p_3203c.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.descuento_v_3203c.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203c.Trim(), En_Reg.sec_ped_3203c.Trim(), En_Reg.doc_ped_3203c.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Description lines, laid out like the comment lines: three key parameters,
                    // the inlined line number and one text parameter.
                    foreach (E_reg3203g En_Reg in En_reg.Lreg3203g)
                    {
                        MySQL = "insert reg3203g values (?,?,?," + En_Reg.n_linea_3203g + ",?)";
                        Carga_Parametros(En_Com, En_Reg.compania_3203g.Trim(), En_Reg.sec_ped_3203g.Trim(), En_Reg.doc_ped_3203g.Trim(), En_Reg.descr_3203g.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Document references attached to the order. valor and fecha_3203k are
                    // inlined, and eight text values fill eight placeholders.
                    foreach (E_reg3203k En_Reg in En_reg.Lreg3203k)
                    {
                        // The date literal sits between doc_num and descr in the column order.
                        // Carga_Parametros lists tipo_doc, doc_num, descr, auditada and depositada
                        // to match the placeholders around it.
                        MySQL = "insert reg3203k values (?,?,?," + En_Reg.n_linea_3203k + ",?,?," + En_Reg.valor_3203k.ToString(CultureInfo.InvariantCulture) + ",?,'" + En_Reg.fecha_3203k.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?,?)"; 
                        Carga_Parametros(En_Com, En_Reg.compania_3203k.Trim(), En_Reg.sec_ped_3203k.Trim(), En_Reg.doc_ped_3203k.Trim(), En_Reg.tipo_doc_3203k.Trim(), En_Reg.doc_num_3203k.Trim(), En_Reg.descr_3203k.Trim(), En_Reg.auditada_3203k.Trim(), En_Reg.depositada_3203k.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Commission lines: four text parameters plus the inlined line number and
                    // valor_comi.
                    foreach (E_reg3203kc En_Reg in En_reg.Lreg3203kc)
                    {
                        MySQL = "insert reg3203kc values (?,?,?," + En_Reg.n_linea_3203kc + ",?," + En_Reg.valor_comi_3203kc.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203kc.Trim(), En_Reg.sec_ped_3203kc.Trim(), En_Reg.doc_ped_3203kc.Trim(), En_Reg.tipo_doc_3203kc.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach    
                    // Extra-charge lines with three charge amounts per line, all inlined after the
                    // three key parameters.
                    foreach (E_reg3203p En_Reg in En_reg.Lreg3203p)
                    {
                        MySQL = "insert reg3203p values (?,?,?," + En_Reg.n_linea_3203p + "," + En_Reg.cargo_adi_1_3203p.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cargo_adi_2_3203p.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cargo_adi_3_3203p.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203p.Trim(), En_Reg.sec_ped_3203p.Trim(), En_Reg.doc_ped_3203p.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach   
                    // Signature rows. Unlike the other loops, the insert names its columns
                    // explicitly and stores firma_3204x as binary.
                    foreach (E_reg3204x En_Reg in En_reg.Lreg3204x)
                    { 
                        MySQL = "insert into reg3204x (compania_3204x,  sec_ped_3204x,  doc_ped_3204x,  firma_3204x)  values (?,?,?,?)"; 
                        // This list's key fields are passed untrimmed. Carga_Parametros clears the
                        // collection first, so the signature parameter must be added after this
                        // call to become the fourth positional value.
                        Carga_Parametros(En_Com, En_Reg.compania_3204x, En_Reg.sec_ped_3204x, En_Reg.doc_ped_3204x);
                        // The parameter size is the byte length of firma_3204x. A null signature
                        // throws here and is answered by the outer catch with "01".
                        OleDbParameter parametro = new OleDbParameter("@Imagen", OleDbType.LongVarBinary, En_Reg.firma_3204x.Length);
                        parametro.Value = En_Reg.firma_3204x;
                        En_Com.Parameters.Add(parametro);
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch
                    } // foreach

                    // Client lines. Here the line number is the last column, after four text
                    // parameters.
                    foreach (E_reg3203ss En_Reg in En_reg.Lreg3203ss)
                    {
                        // For n_linea_3203ss = 3 the text ends with ?,?,?,?,3). Company, sequence,
                        // document and client bind to the four marks.
                        MySQL = "insert reg3203ss values (?,?,?,?," + En_Reg.n_linea_3203ss + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3203ss.Trim(), En_Reg.sec_ped_3203ss.Trim(), En_Reg.doc_ped_3203ss.Trim(), En_Reg.cliente_3203ss.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach     

                    // Grabo en Base de Datos
                    insertTransaction.Commit();

                    // Sincronizo Con SAP
                    if (Ins_OrdenVen_Sap(ii_EBase.vendedor))
                    Pasa_Respuesta_C("00", "OK", ref Respuesta);
                    else
                    Pasa_Respuesta_C("01", "No Pudo Sincronizar Pedido", ref Respuesta);

                    // The commit happens before the sync, so the order stays stored even when
                    // Ins_OrdenVen_Sap returns false. In that case the reply is "01".
                    return Respuesta;

                }
                catch (Exception Ex)
                {
                    // Reached by errors outside the per-row catches, such as a failed Open,
                    // BeginTransaction or Commit, a null list or field, or an exception from
                    // Ins_OrdenVen_Sap. This path returns "01" with the raw message and makes no
                    // explicit rollback call.
                    Pasa_Respuesta_C("01", Ex.Message, ref Respuesta);
                    return Respuesta;
                }
        } // Fin Pedidos
        //*****************************************************
        public string Pasa_Cotizacion(E_Base ii_EBase, string ii_Entrada)
        {
            // Follows the same insert-then-commit-then-sync pattern as Pasa_Pedido, but it checks
            // that a header row went in before inserting details.
            long OK = 0;
            String In_Trama2 = ii_Entrada;
            String Mensaje;
            String Respuesta = "";
            // The seller passed to the sync starts from the caller's E_Base. The header loop
            // replaces it with the trimmed vendedor_3201 of each header row, so the last header
            // row decides it.
            String Vendedor = ii_EBase.vendedor;
            E_Cotizacion En_reg;

            // Preparo la Rsta
            try { En_reg = JsonConvert.DeserializeObject<E_Cotizacion>(ii_Entrada); }
            catch (Exception)
            {
                // Same "30" reply as for orders, raised when the payload does not deserialize into
                // E_Cotizacion.
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Cotizacion", ref Respuesta);
                return Respuesta;
            }

            // Inserto los Registros
            String Ls_Erro; bool Primera; bool as_Erro = false;
            // One connection and one transaction cover the quote header and every detail list.
            using (OleDbConnection En_con = new OleDbConnection(MyConnectionString))
                try
                {
                    OK = 0;
                    En_con.Open();
                    OleDbTransaction insertTransaction = En_con.BeginTransaction();
                    OleDbCommand En_Com = En_con.CreateCommand();
                    En_Com.Transaction = insertTransaction;
                    // Primera records whether at least one header insert succeeded. It must be
                    // reset before the loop so the check after it is meaningful.
                    Primera = false;
                    foreach (E_reg3201 En_Reg in En_reg.Lreg3201)
                    {
                        // This is assigned before the insert, so a header row that is later
                        // skipped as a duplicate still sets the seller used for the sync.
                        Vendedor = En_Reg.vendedor_3201.Trim();
                        // The quote header has 24 placeholders. Unlike the order header, the
                        // creation-date slot uses fecha_cre_3201 instead of the document date.
                        MySQL = "insert reg3201 values (?,?,?,'" + En_Reg.fecha_3201.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?,?,?,?,?,?,?," + En_Reg.tasa_3201.ToString(CultureInfo.InvariantCulture) + ",?,?,?,?,?,?,?,?,?,?,?,?," + En_Reg.dia_vence_3201 + "," + En_Reg.descuento_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.impuesto_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.abono_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_re_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.valor_cxc_3201.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cant_art_3201.ToString(CultureInfo.InvariantCulture) + ",?,'" + En_Reg.fecha_cre_3201.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "',?,'" + En_Reg.fecha_mod_3201.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')"; 
                        // There are 24 values in column order. The quote header has no doc_ord,
                        // sec_cot or doc_cot reference fields, which accounts for the three fewer
                        // values than the order header.
                        Carga_Parametros(En_Com, En_Reg.compania_3201.Trim(), En_Reg.sec_cot_3201.Trim(), En_Reg.doc_cot_3201.Trim(), En_Reg.tipo_doc_3201.Trim(), En_Reg.cliente_3201.Trim(), En_Reg.vendedor_3201.Trim(), En_Reg.municipio_3201.Trim(), En_Reg.zona_3201.Trim(), En_Reg.empleado_3201.Trim(), En_Reg.moneda_3201.Trim(), En_Reg.auto_cxc_3201.Trim(), En_Reg.contado_3201.Trim(), En_Reg.che_npieza_3201.Trim(), En_Reg.salida_3201.Trim(), En_Reg.para_despacho_3201.Trim(), En_Reg.statu_3201.Trim(), En_Reg.paga_al_ven_3201.Trim(), En_Reg.audito_3201.Trim(), En_Reg.traspaso_3201.Trim(), En_Reg.apli_impuesto_3201.Trim(), En_Reg.t_precio_3201.Trim(), En_Reg.espera_despacho_3201.Trim(), En_Reg.creado_por_3201.Trim(), En_Reg.modifi_por_3201.Trim());
                        En_Com.CommandText = MySQL;
                        // Primera turns true only after ExecuteNonQuery returns without an
                        // exception. Skipped rows leave it unchanged.
                        try { OK = En_Com.ExecuteNonQuery(); Primera = true; }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch  
                    } // foreach  
                    // Example: an empty Lreg3201, or one whose only header row was skipped as a
                    // duplicate, leaves Primera false. The method then returns "31" without
                    // calling Commit and before any detail list is touched.
                    if (!Primera)
                    {
                        // Code "31" is used only here, for a quote that reached the database with
                        // no header row inserted by this call.
                        Pasa_Respuesta_C("31", "No Pudo Grabar Cotizacion", ref Respuesta);
                        return Respuesta;
                    }
                    // Quote article lines use the same 9-placeholder layout as the order's article
                    // lines, keyed by sec_cot/doc_cot instead of sec_ped/doc_ped.
                    foreach (E_reg3201a En_Reg in En_reg.Lreg3201a)
                    {
                        MySQL = "insert reg3201a values (?,?,?," + En_Reg.n_linea_3201a + ",?,?,?," + En_Reg.cant_art_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_b_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_vn_3201a.ToString(CultureInfo.InvariantCulture) + ",?," + En_Reg.cant_art_l_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_bl_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.precio_vnl_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.impuesto_3201a.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.importe_3201a.ToString(CultureInfo.InvariantCulture) + ",?,?," + En_Reg.cargo_adi_3201a.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3201a.Trim(), En_Reg.sec_cot_3201a.Trim(), En_Reg.doc_cot_3201a.Trim(), En_Reg.articulo_3201a.Trim(), En_Reg.almacen_3201a.Trim(), En_Reg.t_unidad_m_3201a.Trim(), En_Reg.t_unidad_l_3201a.Trim(), En_Reg.imp_inclu_precio_3201a.Trim(), En_Reg.espera_despacho_3201a.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach   
                    // Quote tax lines: six text parameters, with the line number, rate and value
                    // inlined.
                    foreach (E_reg3201b En_Reg in En_reg.Lreg3201b)
                    {
                        MySQL = "insert reg3201b values (?,?,?," + En_Reg.n_linea_3201b + ",?,?," + En_Reg.tasa_3201b.ToString(CultureInfo.InvariantCulture) + ",?," + En_Reg.valor_3201b.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3201b.Trim(), En_Reg.sec_cot_3201b.Trim(), En_Reg.doc_cot_3201b.Trim(), En_Reg.impuesto_3201b.Trim(), En_Reg.moneda_3201b.Trim(), En_Reg.valor_por_3201b.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach  
                    // Quote discount lines: only the key fields are bound; the line number and
                    // both discounts are inlined.
                    foreach (E_reg3201c En_Reg in En_reg.Lreg3201c)
                    {
                        MySQL = "insert reg3201c values (?,?,?," + En_Reg.n_linea_3201c + "," + En_Reg.descuento_p_3201c.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.descuento_v_3201c.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3201c.Trim(), En_Reg.sec_cot_3201c.Trim(), En_Reg.doc_cot_3201c.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach  
                    // Quote description lines: three keys, the inlined line number and the trimmed
                    // description.
                    foreach (E_reg3201g En_Reg in En_reg.Lreg3201g)
                    {
                        MySQL = "insert reg3201g values (?,?,?," + En_Reg.n_linea_3201g + ",?)";
                        Carga_Parametros(En_Com, En_Reg.compania_3201g.Trim(), En_Reg.sec_cot_3201g.Trim(), En_Reg.doc_cot_3201g.Trim(), En_Reg.descr_3201g.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach  
                    // Quote comment lines, inserted after the description lines. Order comments,
                    // by contrast, are inserted right after the header.
                    foreach (E_reg3201h En_Reg in En_reg.Lreg3201h)
                    {
                        MySQL = "insert reg3201h values (?,?,?," + En_Reg.n_linea_3201h + ",?)";
                        Carga_Parametros(En_Com, En_Reg.compania_3201h.Trim(), En_Reg.sec_cot_3201h.Trim(), En_Reg.doc_cot_3201h.Trim(), En_Reg.comenta_3201h.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach  
                    // Quote extra-charge lines, the last list before commit, with three inlined
                    // charge amounts.
                    foreach (E_reg3201p En_Reg in En_reg.Lreg3201p)
                    {
                        MySQL = "insert reg3201p values (?,?,?," + En_Reg.n_linea_3201p + "," + En_Reg.cargo_adi_1_3201p.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cargo_adi_2_3201p.ToString(CultureInfo.InvariantCulture) + "," + En_Reg.cargo_adi_3_3201p.ToString(CultureInfo.InvariantCulture) + ")";
                        Carga_Parametros(En_Com, En_Reg.compania_3201p.Trim(), En_Reg.sec_cot_3201p.Trim(), En_Reg.doc_cot_3201p.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach   
                    // Grabo en Base de Datos
                    insertTransaction.Commit();

                    // Sincronizo Con SAP
                    if (Ins_Coti_Sap(Vendedor))
                    Pasa_Respuesta_C("00", "OK", ref Respuesta);
                    else
                    Pasa_Respuesta_C("01", "No Pudo Sincronizar Cotizacion", ref Respuesta);

                    // The quote stays stored when Ins_Coti_Sap returns false; the reply is then "01".
                    return Respuesta;
                }
                catch (Exception Ex)
                {
                    // Handles failures outside the row loops, including errors thrown by
                    // Ins_Coti_Sap after the commit, and returns "01" with the exception message.
                    Pasa_Respuesta_C("01", Ex.Message, ref Respuesta);
                    return Respuesta;
                }

        } // fin Cotizacion 
                      
        //*****************************************************
        public string Pasa_Visita_Cli(E_Base ii_EBase, string ii_Entrada)
        {
            long OK = 0;
            String In_Trama2 = ii_Entrada;
            String Mensaje;
            String Respuesta = "";
            E_Visita_Cliente En_reg;

            // Preparo la Rsta
            try { En_reg = JsonConvert.DeserializeObject<E_Visita_Cliente>(ii_Entrada); }
            catch (Exception)
            {
                // Any payload that does not deserialize into E_Visita_Cliente gets code "30" with
                // this fixed text.
                Pasa_Respuesta_C("30", "No Pudo Interpretar Trama De Inventario", ref Respuesta);
                return Respuesta;
            }

            // Inserto los Registros
            String Ls_Erro; bool Primera;
            bool as_Erro = false;
            // Visits insert two lists in one transaction and, unlike orders and quotes, call no
            // sync step after committing.
            using (OleDbConnection En_con = new OleDbConnection(MyConnectionString))
                try
                {
                    OK = 0;
                    En_con.Open();
                    OleDbTransaction insertTransaction = En_con.BeginTransaction();// It's transaction based
                    OleDbCommand En_Com = En_con.CreateCommand();
                    En_Com.Transaction = insertTransaction;
                    // Visit comments: five text placeholders followed by the inlined creation
                    // timestamp.
                    foreach (E_reg2005za En_Reg in En_reg.Lreg2005za)
                    {
                        MySQL = "insert reg2005za values (?,?,?,?,?,'" + En_Reg.fecha_cre_2005za.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')";
                        // observacion_2005za goes through ToString() instead of Trim(), so its
                        // surrounding spaces are kept. The other four fields are trimmed.
                        Carga_Parametros(En_Com, En_Reg.compania_2005za.Trim(), En_Reg.cliente_2005za.Trim(), En_Reg.comentario_2005za.Trim(), En_Reg.observacion_2005za.ToString(), En_Reg.creado_por_2005za.Trim());
                        En_Com.CommandText = MySQL;
                        // Primera is set here, but nothing after this loop reads it, so a visit
                        // with no rows still commits and replies "00".
                        try { OK = En_Com.ExecuteNonQuery(); Primera = true; }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch  
                    } // foreach  
                    // Visit reasons: five text placeholders (company, client, reason, observation,
                    // creator) followed by the inlined creation timestamp.
                    foreach (E_reg2005zb En_Reg in En_reg.Lreg2005zb)
                    {
                        MySQL = "insert reg2005zb values (?,?,?,?,?,'" + En_Reg.fecha_cre_2005zb.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "')";
                        Carga_Parametros(En_Com, En_Reg.compania_2005zb.Trim(), En_Reg.cliente_2005zb.Trim(), En_Reg.razon_2005zb.Trim(), En_Reg.observacion_2005zb.Trim(), En_Reg.creado_por_2005zb.Trim());
                        En_Com.CommandText = MySQL;
                        try { OK = En_Com.ExecuteNonQuery(); }
                        catch (Exception Ex)
                        {
                            Ls_Erro = Ex.Message.ToString().ToUpper();
                            String Ls_Error = Ls_Erro.ToUpper().Trim();
                            int Li_in = Ls_Error.IndexOf(SInsert);
                            int Li_in2 = Ls_Error.IndexOf(SDuplicate);
                            if (Li_in >= 0 || Li_in2 >= 0) continue;
                            try { insertTransaction.Rollback(); }
                            catch (Exception) { }
                            Pasa_Respuesta_C("01", Ls_Erro, ref Respuesta);
                            return Respuesta;
                        } // Catch 
                    } // foreach  

                    // Grabo en Base de Datos
                    insertTransaction.Commit();
                    // "00" is returned once the commit succeeds, even if both lists were empty or
                    // every row was skipped as a duplicate.
                    Pasa_Respuesta_C("00", "OK", ref Respuesta);
                    return Respuesta;
                }
                catch (Exception Ex)
                {
                    // Errors from Open, BeginTransaction, Commit or null input land here as "01"
                    // with the exception message.
                    Pasa_Respuesta_C("01", Ex.Message, ref Respuesta);
                    return Respuesta;
                }
        } // Fin Visita Clientes

        //*****************************************************
        private static void Carga_Parametros(OleDbCommand ii_Com, params String[] ii_Valores)
        {
            // The parameters are cleared first because one command is reused for every row. Values
            // left from the previous row would otherwise shift all positional bindings.
            ii_Com.Parameters.Clear();
            // OleDb binds by position, not by name, so each value is added as "?" in call order. A
            // null becomes an empty string, so a null value still takes up its slot. Example:
            // values ("01", null, "A") bind as "01", "", "A" to the first three '?' marks.
            foreach (String Valor in ii_Valores)
                ii_Com.Parameters.AddWithValue("?", Valor ?? "");
        }

    } // Fin de WWS_DB
}
