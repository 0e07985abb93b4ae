/*
 * Reads a seller's orders from an OleDb database and returns them, with all their child rows, as
 * one JSON string framed by "@" and "%". Lee_PED first builds a WHERE clause over reg3203. The
 * clause tests the company, a date window on fecha_mod_3203 and the clients linked to the seller
 * in reg2005 or reg2005ze. It loads the matching parent rows, then runs nine child queries that
 * each repeat that filter inside an EXISTS subquery. All ten queries share one connection,
 * command, adapter and DataTable, and AgregaParametros_PED refills the positional parameters
 * before each query. The answer carries "00" with the filled lists, "02" when no parent matches,
 * or "01" with an exception message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Takes the company and seller from ii_EBase. It takes the window end, and outside CA01
        /// also the window start, from the two dates. Inside the try, any exception is turned into
        /// an "01" answer instead of reaching the caller. This covers a failed cast of a null
        /// column, a failed open or a failed query.
        /// </summary>
        public string Lee_PED(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            // This one table receives each query's result in turn. It is emptied between queries,
            // and every read uses a column name, so columns left over from earlier queries are
            // simply never read.
            DataTable registros = new DataTable("DT01");

            // The connection is opened inside the try, so a failed open also becomes an "01"
            // answer. The finally block closes it on every exit from the try, returns included.
            OleDbConnection conexion = new OleDbConnection(MyConnectionString);

            // regPedido collects the orders and all their child rows and is sent only on success.
            E_Pedido regPedido = new E_Pedido();
            // Every list is created up front so the JSON holds empty arrays rather than nulls for
            // tables that return no rows.
            regPedido.Lreg3203 = new List<E_reg3203>();
            regPedido.Lreg3203h = new List<E_reg3203h>();
            regPedido.Lreg3203a = new List<E_reg3203a>();
            regPedido.Lreg3203b = new List<E_reg3203b>();
            regPedido.Lreg3203c = new List<E_reg3203c>();
            regPedido.Lreg3203g = new List<E_reg3203g>();
            regPedido.Lreg3203k = new List<E_reg3203k>();
            regPedido.Lreg3203kc = new List<E_reg3203kc>();
            regPedido.Lreg3203p = new List<E_reg3203p>();
            regPedido.Lreg3204x = new List<E_reg3204x>();

            // regPedidoVacio stays empty and carries the "01" and "02" answers, so a failure partway
            // through never returns half-filled lists.
            E_Pedido regPedidoVacio = new E_Pedido();
            // These lists are created too, so the "01" and "02" answers have the same JSON shape
            // as a success, with every array empty.
            regPedidoVacio.Lreg3203 = new List<E_reg3203>();
            regPedidoVacio.Lreg3203h = new List<E_reg3203h>();
            regPedidoVacio.Lreg3203a = new List<E_reg3203a>();
            regPedidoVacio.Lreg3203b = new List<E_reg3203b>();
            regPedidoVacio.Lreg3203c = new List<E_reg3203c>();
            regPedidoVacio.Lreg3203g = new List<E_reg3203g>();
            regPedidoVacio.Lreg3203k = new List<E_reg3203k>();
            regPedidoVacio.Lreg3203kc = new List<E_reg3203kc>();
            regPedidoVacio.Lreg3203p = new List<E_reg3203p>();
            regPedidoVacio.Lreg3204x = new List<E_reg3204x>();

            string ll_Pedido = ii_Entrada.ToString().Trim();
            string ls_Respu = "";
            string ls_WHERE = "";
            // Both values reach the database only as parameters through AgregaParametros_PED,
            // which sends a null as an empty string; they are never pasted into the SQL text.
            string lCompa = ii_EBase.compania;
            string lVende = ii_EBase.vendedor;

            // For company CA01 the lower bound of the fecha_mod_3203 window is a fixed literal, so
            // ii_Fecha_Ini is not used. Everything else in this branch matches the else branch
            // text for text, which keeps the five placeholders in the same order for both.
            if(ii_EBase.compania == "CA01"){
                // The clause holds five "?" placeholders, in this order: compania_3203,
                // compania_2005, vendedor_2005, compania_2005ze, vendedor_2005ze. OleDb binds them
                // by position only, so AgregaParametros_PED must add its values in exactly this
                // order.
                ls_WHERE = " compania_3203=";
                ls_WHERE = ls_WHERE + "?" + " and ";
                ls_WHERE = ls_WHERE + " salida_3203=";
                // The two quote characters form an SQL string literal, not a placeholder, so they
                // add nothing to the parameter count.
                ls_WHERE = ls_WHERE + "'" + "'" + " and ";

                // BETWEEN includes both ends, so an order modified exactly at either bound is
                // kept.
                ls_WHERE = ls_WHERE + " fecha_mod_3203 between ";
                ls_WHERE = ls_WHERE + "'2020-01-01 00:00:00'" + " and ";
                // The invariant culture keeps the "/" separator whatever the server's culture; the
                // result is pasted into the SQL as a literal rather than passed as a parameter.
                ls_WHERE = ls_WHERE + "'" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" + " and ";
                
                // The opening parenthesis groups the two client tests. AND binds tighter than OR,
                // so without it a row whose client is in reg2005ze for this seller would match
                // regardless of company, salida or date.
                ls_WHERE = ls_WHERE + " (cliente_3203 in";
                ls_WHERE = ls_WHERE + "(";
                ls_WHERE = ls_WHERE + "select cliente_2005 "; 
                ls_WHERE = ls_WHERE + " from reg2005 ";
                ls_WHERE = ls_WHERE + " where compania_2005=";
                ls_WHERE = ls_WHERE + "?"; 
                ls_WHERE = ls_WHERE + " and ";
                ls_WHERE = ls_WHERE + " vendedor_2005=";
                ls_WHERE = ls_WHERE + "?";
                // The ")" ends the reg2005 subquery; the "or" then takes the clients shared with
                // the seller in reg2005ze.
                ls_WHERE = ls_WHERE + ") or ";
                ls_WHERE = ls_WHERE + " cliente_3203 in";
                ls_WHERE = ls_WHERE + "(";
                ls_WHERE = ls_WHERE + "select cliente_2005ze "; 
                ls_WHERE = ls_WHERE + " from reg2005ze "; 
                ls_WHERE = ls_WHERE + " where compania_2005ze=";
                ls_WHERE = ls_WHERE + "?"; 
                ls_WHERE = ls_WHERE + " and ";
                ls_WHERE = ls_WHERE + "vendedor_2005ze=";
                ls_WHERE = ls_WHERE + "?";
                // The two closing parentheses end the reg2005ze subquery and then the group of the
                // two client tests.
                ls_WHERE = ls_WHERE + "))";
            } else {
                // Outside CA01 the window runs from ii_Fecha_Ini to ii_Fecha_Fin, both formatted
                // with the invariant culture. If the start is later than the end, BETWEEN matches
                // nothing and the method answers "02".
                ls_WHERE = " compania_3203=";
                ls_WHERE = ls_WHERE + "?" + " and ";
                ls_WHERE = ls_WHERE + " salida_3203=";
                ls_WHERE = ls_WHERE + "'" + "'" + " and ";

                ls_WHERE = ls_WHERE + " fecha_mod_3203 between ";
                ls_WHERE = ls_WHERE + "'" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" + " and ";
                ls_WHERE = ls_WHERE + "'" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" + " and ";
                
                ls_WHERE = ls_WHERE + " (cliente_3203 in";
                ls_WHERE = ls_WHERE + "(";
                ls_WHERE = ls_WHERE + "select cliente_2005 "; 
                ls_WHERE = ls_WHERE + " from reg2005 ";
                ls_WHERE = ls_WHERE + " where compania_2005=";
                ls_WHERE = ls_WHERE + "?"; 
                ls_WHERE = ls_WHERE + " and ";
                ls_WHERE = ls_WHERE + " vendedor_2005=";
                ls_WHERE = ls_WHERE + "?";
                ls_WHERE = ls_WHERE + ") or ";
                ls_WHERE = ls_WHERE + " cliente_3203 in";
                ls_WHERE = ls_WHERE + "(";
                ls_WHERE = ls_WHERE + "select cliente_2005ze "; 
                ls_WHERE = ls_WHERE + " from reg2005ze "; 
                ls_WHERE = ls_WHERE + " where compania_2005ze=";
                ls_WHERE = ls_WHERE + "?"; 
                ls_WHERE = ls_WHERE + " and ";
                ls_WHERE = ls_WHERE + "vendedor_2005ze=";
                ls_WHERE = ls_WHERE + "?";
                ls_WHERE = ls_WHERE + "))";
            }
            
            // Each child query opens "(select * from reg3203 where ..." for its EXISTS test and
            // ends with this clause, so the extra ")" closes that subquery. The parent query uses
            // ls_WHERE without it, since it opens no subquery.
            string ls_WHERE2 = ls_WHERE + ")";

            try
            {
                conexion.Open();

                //REGISTROS PADRES

                MySQL = "select *";
                // The parent query reads every column of reg3203 for the selected orders; its only
                // placeholders are the five inside ls_WHERE.
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where " + ls_WHERE;

                // This one command and adapter serve all ten queries; only CommandText and the
                // parameter list change between them.
                OleDbCommand comando = conexion.CreateCommand();
                comando.CommandText = MySQL;
                // false gives exactly five values for the five placeholders of ls_WHERE. With true
                // a sixth value would go in front, and every value would land one slot off.
                AgregaParametros_PED(comando, false, lCompa, lVende);

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = comando;
                // Fill builds the table's columns from the result set. It leaves the already open
                // connection open for the later queries.
                adapter.Fill(registros);

                // nRegistro is reused below as the row count of each child result.
                long nRegistro = registros.Rows.Count;
    
                // With no matching order, none of the child tables is queried and the empty
                // regPedidoVacio is returned with "02".
                if (nRegistro <= 0)//NO EXISTEN REGISTROS A PROCESAR
                {
                    regPedidoVacio.respuesta = "02";
                    regPedidoVacio.descr_respu = "No Tiene Facturas Para este Vendedor";
                    ls_Respu = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(regPedidoVacio) + "%";
                    return ls_Respu;
                }            

                // Each parent row becomes one E_reg3203. Text columns go through
                // ToString().Trim(), so a database null becomes an empty string. The DateTime,
                // decimal and int casts are unboxing casts: a null there throws, and the whole
                // call answers "01" with no partial data.
                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203 regCursor1 = new E_reg3203();
                    regCursor1.compania_3203 = registros.Rows[nRow]["compania_3203"].ToString().Trim();
                    regCursor1.sec_ped_3203 = registros.Rows[nRow]["sec_ped_3203"].ToString().Trim();
                    regCursor1.doc_ped_3203 = registros.Rows[nRow]["doc_ped_3203"].ToString().Trim();
                    regCursor1.fecha_3203 = (DateTime)registros.Rows[nRow]["fecha_3203"];
                    regCursor1.tipo_doc_3203 = registros.Rows[nRow]["tipo_doc_3203"].ToString().Trim();
                    regCursor1.cliente_3203 = registros.Rows[nRow]["cliente_3203"].ToString().Trim();
                    regCursor1.vendedor_3203 = registros.Rows[nRow]["vendedor_3203"].ToString().Trim();
                    regCursor1.municipio_3203 = registros.Rows[nRow]["municipio_3203"].ToString().Trim();
                    regCursor1.zona_3203 = registros.Rows[nRow]["zona_3203"].ToString().Trim();
                    regCursor1.empleado_3203 = registros.Rows[nRow]["empleado_3203"].ToString().Trim();
                    regCursor1.moneda_3203 = registros.Rows[nRow]["moneda_3203"].ToString().Trim();
                    regCursor1.tasa_3203 = (decimal)registros.Rows[nRow]["tasa_3203"];
                    regCursor1.auto_cxc_3203 = registros.Rows[nRow]["auto_cxc_3203"].ToString().Trim();
                    regCursor1.contado_3203 = registros.Rows[nRow]["contado_3203"].ToString().Trim();
                    regCursor1.che_npieza_3203 = registros.Rows[nRow]["che_npieza_3203"].ToString().Trim();
                    regCursor1.salida_3203 = registros.Rows[nRow]["salida_3203"].ToString().Trim();
                    regCursor1.para_despacho_3203 = registros.Rows[nRow]["para_despacho_3203"].ToString().Trim();
                    regCursor1.statu_3203 = registros.Rows[nRow]["statu_3203"].ToString().Trim();
                    regCursor1.paga_al_ven_3203 = registros.Rows[nRow]["paga_al_ven_3203"].ToString().Trim();
                    regCursor1.audito_3203 = registros.Rows[nRow]["audito_3203"].ToString().Trim();
                    regCursor1.traspaso_3203 = registros.Rows[nRow]["traspaso_3203"].ToString().Trim();
                    regCursor1.apli_impuesto_3203 = registros.Rows[nRow]["apli_impuesto_3203"].ToString().Trim();
                    regCursor1.t_precio_3203 = registros.Rows[nRow]["t_precio_3203"].ToString().Trim();
                    regCursor1.espera_despacho_3203 = registros.Rows[nRow]["espera_despacho_3203"].ToString().Trim();
                    regCursor1.doc_ord_3203 = registros.Rows[nRow]["doc_ord_3203"].ToString().Trim();
                    regCursor1.sec_cot_3203 = registros.Rows[nRow]["sec_cot_3203"].ToString().Trim();
                    regCursor1.doc_cot_3203 = registros.Rows[nRow]["doc_cot_3203"].ToString().Trim();
                    // dia_vence_3203 must arrive as a 32-bit int. A column the provider returns as
                    // a 16-bit or 64-bit integer would fail this unboxing cast in the same way a
                    // null does.
                    regCursor1.dia_vence_3203 = (int)registros.Rows[nRow]["dia_vence_3203"];
                    regCursor1.descuento_3203 = (decimal)registros.Rows[nRow]["descuento_3203"];
                    regCursor1.impuesto_3203 = (decimal)registros.Rows[nRow]["impuesto_3203"];
                    regCursor1.valor_3203 = (decimal)registros.Rows[nRow]["valor_3203"];
                    regCursor1.abono_3203 = (decimal)registros.Rows[nRow]["abono_3203"];
                    regCursor1.valor_re_3203 = (decimal)registros.Rows[nRow]["valor_re_3203"];
                    regCursor1.valor_cxc_3203 = (decimal)registros.Rows[nRow]["valor_cxc_3203"];
                    regCursor1.cant_art_3203 = (decimal)registros.Rows[nRow]["cant_art_3203"];
                    regCursor1.creado_por_3203 = registros.Rows[nRow]["creado_por_3203"].ToString().Trim();
                    regCursor1.fecha_cre_3203 = (DateTime)registros.Rows[nRow]["fecha_cre_3203"];
                    regCursor1.modifi_por_3203 = registros.Rows[nRow]["modifi_por_3203"].ToString().Trim();
                    regCursor1.fecha_mod_3203 = (DateTime)registros.Rows[nRow]["fecha_mod_3203"];
                    // Parents are added in the order the database returns them; the query has no
                    // ORDER BY, so that order is not fixed.
                    regPedido.Lreg3203.Add(regCursor1);
                }

                try
                {
                   // Clear removes the rows but keeps the columns, so the next Fill starts its
                   // rows at index 0. Any exception from Clear is swallowed and the method goes
                   // on.
                   registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS PADRES

                //REGISTROS COMENTARIOS DE ENCABEZADO

                MySQL = "select * ";
                // Header comments of the selected orders. Like every child query below, it filters
                // on the child's own company column. Through EXISTS, it then asks whether a
                // reg3203 row with the same company, sec_ped and doc_ped passes the parent filter.
                MySQL = MySQL + " from reg3203h";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203h=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                // The three equalities tie the subquery to the outer child row. The names need no
                // table prefix because each column carries its own table suffix.
                MySQL = MySQL + " where compania_3203=compania_3203h and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203h and ";
                // Repeating the parent filter lets one query per table fetch the child rows of all
                // selected orders at once, with no loop over the orders.
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203h and " + ls_WHERE2;

                comando.CommandText = MySQL;
                // true puts the child's company value in front of the five filter values. With
                // company C1 and seller V7 the list is C1, C1, C1, V7, C1, V7. These fill
                // compania_3203h, compania_3203, compania_2005, vendedor_2005, compania_2005ze and
                // vendedor_2005ze, in that order.
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                // Fill adds this table's columns next to those left from the parent query; in
                // these rows the old columns are null and are never read.
                adapter.Fill(registros);

                // nRegistro now counts only the header comment rows, because Clear emptied the
                // table before this Fill.
                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203h regCursor1 = new E_reg3203h();
                    regCursor1.compania_3203h = registros.Rows[nRow]["compania_3203h"].ToString().Trim();
                    regCursor1.sec_ped_3203h = registros.Rows[nRow]["sec_ped_3203h"].ToString().Trim();
                    regCursor1.doc_ped_3203h = registros.Rows[nRow]["doc_ped_3203h"].ToString().Trim();
                    // Each child list is flat across all orders; company, sec_ped and doc_ped are
                    // the only link from a child row back to its parent in Lreg3203.
                    regCursor1.n_linea_3203h = (int)registros.Rows[nRow]["n_linea_3203h"];
                    regCursor1.comenta_3203h = registros.Rows[nRow]["comenta_3203h"].ToString().Trim();

                    regPedido.Lreg3203h.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS COMENTARIOS

                //REGISTROS DETALLE

                MySQL = "select * ";
                // Order lines from reg3203a, selected with the same company test and EXISTS
                // filter, again with six parameters.
                MySQL = MySQL + " from reg3203a ";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203a=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203a and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203a and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203a and " + ls_WHERE2;

                comando.CommandText = MySQL;
                // The helper clears the six values of the previous query before adding the new
                // six, since the command is shared.
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203a regCursor1 = new E_reg3203a();
                    regCursor1.compania_3203a = registros.Rows[nRow]["compania_3203a"].ToString().Trim();
                    regCursor1.sec_ped_3203a = registros.Rows[nRow]["sec_ped_3203a"].ToString().Trim();
                    regCursor1.doc_ped_3203a = registros.Rows[nRow]["doc_ped_3203a"].ToString().Trim();
                    regCursor1.n_linea_3203a = (int)registros.Rows[nRow]["n_linea_3203a"];
                    regCursor1.articulo_3203a = registros.Rows[nRow]["articulo_3203a"].ToString().Trim();
                    regCursor1.almacen_3203a = registros.Rows[nRow]["almacen_3203a"].ToString().Trim();
                    regCursor1.t_unidad_m_3203a = registros.Rows[nRow]["t_unidad_m_3203a"].ToString().Trim();
                    // Quantities, prices, taxes and the extra charge are all read as decimals. A
                    // null in any of them ends the call with "01".
                    regCursor1.cant_art_3203a = (decimal)registros.Rows[nRow]["cant_art_3203a"];
                    regCursor1.precio_b_3203a = (decimal)registros.Rows[nRow]["precio_b_3203a"];
                    regCursor1.precio_vn_3203a = (decimal)registros.Rows[nRow]["precio_vn_3203a"];
                    regCursor1.t_unidad_l_3203a = registros.Rows[nRow]["t_unidad_l_3203a"].ToString().Trim();
                    regCursor1.cant_art_l_3203a = (decimal)registros.Rows[nRow]["cant_art_l_3203a"];
                    regCursor1.precio_bl_3203a = (decimal)registros.Rows[nRow]["precio_bl_3203a"];
                    regCursor1.precio_vnl_3203a = (decimal)registros.Rows[nRow]["precio_vnl_3203a"];
                    regCursor1.impuesto_3203a = (decimal)registros.Rows[nRow]["impuesto_3203a"];
                    regCursor1.importe_3203a = (decimal)registros.Rows[nRow]["importe_3203a"];
                    regCursor1.imp_inclu_precio_3203a = registros.Rows[nRow]["imp_inclu_precio_3203a"].ToString().Trim();
                    regCursor1.espera_despacho_3203a = registros.Rows[nRow]["espera_despacho_3203a"].ToString().Trim();
                    regCursor1.cargo_adi_3203a = (decimal)registros.Rows[nRow]["cargo_adi_3203a"];

                    regPedido.Lreg3203a.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS DETALLE

                //REGISTROS IMPUESTOS DETALLE

                MySQL = "select * ";
                // Per-line taxes from reg3203b, selected with the same company test and EXISTS
                // filter as the other child tables.
                MySQL = MySQL + " from reg3203b ";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203b=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203b and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203b and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203b and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203b regCursor1 = new E_reg3203b();
                    regCursor1.compania_3203b = registros.Rows[nRow]["compania_3203b"].ToString().Trim();
                    regCursor1.sec_ped_3203b = registros.Rows[nRow]["sec_ped_3203b"].ToString().Trim();
                    regCursor1.doc_ped_3203b = registros.Rows[nRow]["doc_ped_3203b"].ToString().Trim();
                    regCursor1.n_linea_3203b = (int)registros.Rows[nRow]["n_linea_3203b"];
                    regCursor1.impuesto_3203b = registros.Rows[nRow]["impuesto_3203b"].ToString().Trim();
                    regCursor1.moneda_3203b = registros.Rows[nRow]["moneda_3203b"].ToString().Trim();
                    regCursor1.tasa_3203b = (decimal)registros.Rows[nRow]["tasa_3203b"];
                    regCursor1.valor_por_3203b = registros.Rows[nRow]["valor_por_3203b"].ToString().Trim();
                    regCursor1.valor_3203b = (decimal)registros.Rows[nRow]["valor_3203b"];

                    regPedido.Lreg3203b.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS IMPUESTOS DETALLE

                //REGISTROS DESCUENTOS

                MySQL = "select * ";
                // Discounts from reg3203c; each row holds a line number and two decimal amounts.
                MySQL = MySQL + " from reg3203c ";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203c=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203c and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203c and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203c and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203c regCursor1 = new E_reg3203c();
                    regCursor1.compania_3203c = registros.Rows[nRow]["compania_3203c"].ToString().Trim();
                    regCursor1.sec_ped_3203c = registros.Rows[nRow]["sec_ped_3203c"].ToString().Trim();
                    regCursor1.doc_ped_3203c = registros.Rows[nRow]["doc_ped_3203c"].ToString().Trim();
                    regCursor1.n_linea_3203c = (int)registros.Rows[nRow]["n_linea_3203c"];
                    regCursor1.descuento_p_3203c = (decimal)registros.Rows[nRow]["descuento_p_3203c"];
                    regCursor1.descuento_v_3203c = (decimal)registros.Rows[nRow]["descuento_v_3203c"];

                    regPedido.Lreg3203c.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS DESCUENTOS

                //REGISTROS COMENTARIOS DE ITEMS

                MySQL = "select * ";
                // Line comments from reg3203g, following the same pattern as the header comments
                // but from a different table.
                MySQL = MySQL + " from reg3203g";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203g=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203g and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203g and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203g and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203g regCursor1 = new E_reg3203g();
                    regCursor1.compania_3203g = registros.Rows[nRow]["compania_3203g"].ToString().Trim();
                    regCursor1.sec_ped_3203g = registros.Rows[nRow]["sec_ped_3203g"].ToString().Trim();
                    regCursor1.doc_ped_3203g = registros.Rows[nRow]["doc_ped_3203g"].ToString().Trim();
                    regCursor1.n_linea_3203g = (int)registros.Rows[nRow]["n_linea_3203g"];
                    regCursor1.descr_3203g = registros.Rows[nRow]["descr_3203g"].ToString().Trim();

                    regPedido.Lreg3203g.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS COMENTARIOS

                //REGISTROS FORMAS DE PAGO

                MySQL = "select * ";
                // Payment rows from reg3203k. Each row carries a date that must not be null,
                // because the DateTime cast below throws on a null.
                MySQL = MySQL + " from reg3203k";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203k=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203k and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203k and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203k and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203k regCursor1 = new E_reg3203k();
                    regCursor1.compania_3203k = registros.Rows[nRow]["compania_3203k"].ToString().Trim();
                    regCursor1.sec_ped_3203k = registros.Rows[nRow]["sec_ped_3203k"].ToString().Trim();
                    regCursor1.doc_ped_3203k = registros.Rows[nRow]["doc_ped_3203k"].ToString().Trim();
                    regCursor1.n_linea_3203k = (int)registros.Rows[nRow]["n_linea_3203k"];
                    regCursor1.tipo_doc_3203k = registros.Rows[nRow]["tipo_doc_3203k"].ToString().Trim();
                    regCursor1.doc_num_3203k = registros.Rows[nRow]["doc_num_3203k"].ToString().Trim();
                    regCursor1.valor_3203k = (decimal)registros.Rows[nRow]["valor_3203k"];
                    regCursor1.descr_3203k = registros.Rows[nRow]["descr_3203k"].ToString().Trim();
                    regCursor1.fecha_3203k = (DateTime)registros.Rows[nRow]["fecha_3203k"];
                    regCursor1.auditada_3203k = registros.Rows[nRow]["auditada_3203k"].ToString().Trim();
                    regCursor1.depositada_3203k = registros.Rows[nRow]["depositada_3203k"].ToString().Trim();

                    regPedido.Lreg3203k.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS FORMAS DE PAGO

                //REGISTROS COMISIONES

                MySQL = "select * ";
                // Commission rows from reg3203kc, each with a document type and a decimal amount
                // per line.
                MySQL = MySQL + " from reg3203kc";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203kc=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203kc and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203kc and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203kc and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203kc regCursor1 = new E_reg3203kc();
                    regCursor1.compania_3203kc = registros.Rows[nRow]["compania_3203kc"].ToString().Trim();
                    regCursor1.sec_ped_3203kc = registros.Rows[nRow]["sec_ped_3203kc"].ToString().Trim();
                    regCursor1.doc_ped_3203kc = registros.Rows[nRow]["doc_ped_3203kc"].ToString().Trim();
                    regCursor1.n_linea_3203kc = (int)registros.Rows[nRow]["n_linea_3203kc"];
                    regCursor1.tipo_doc_3203kc = registros.Rows[nRow]["tipo_doc_3203kc"].ToString().Trim();
                    regCursor1.valor_comi_3203kc = (decimal)registros.Rows[nRow]["valor_comi_3203kc"];

                    regPedido.Lreg3203kc.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS COMISIONES

                //REGISTROS CARGOS ADICIONALES

                MySQL = "select * ";
                // Extra-charge rows from reg3203p, with three decimal amounts per line.
                MySQL = MySQL + " from reg3203p";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3203p=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3203p and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3203p and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3203p and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3203p regCursor1 = new E_reg3203p();
                    regCursor1.compania_3203p = registros.Rows[nRow]["compania_3203p"].ToString().Trim();
                    regCursor1.sec_ped_3203p = registros.Rows[nRow]["sec_ped_3203p"].ToString().Trim();
                    regCursor1.doc_ped_3203p = registros.Rows[nRow]["doc_ped_3203p"].ToString().Trim();
                    regCursor1.n_linea_3203p = (int)registros.Rows[nRow]["n_linea_3203p"];
                    regCursor1.cargo_adi_1_3203p = (decimal)registros.Rows[nRow]["cargo_adi_1_3203p"];
                    regCursor1.cargo_adi_2_3203p = (decimal)registros.Rows[nRow]["cargo_adi_2_3203p"];
                    regCursor1.cargo_adi_3_3203p = (decimal)registros.Rows[nRow]["cargo_adi_3_3203p"];

                    regPedido.Lreg3203p.Add(regCursor1);
                }

                try
                {
                    registros.Clear();
                }
                catch (System.Exception)
                {
                }

                //FIN REGISTROS CARGOS ADICIONALES

                //REGISTROS FOTOS FIRMAS

                MySQL = "select * ";
                // Signature images from reg3204x, matched on company, sec_ped and doc_ped like the
                // others; unlike them, its rows carry no line number.
                MySQL = MySQL + " from reg3204x";
                MySQL = MySQL + " where ";
                MySQL = MySQL + " compania_3204x=";
                MySQL = MySQL + "?" + " and ";
                MySQL = MySQL + " exists ";
                MySQL = MySQL + "(select * ";
                MySQL = MySQL + " from reg3203";
                MySQL = MySQL + " where compania_3203=compania_3204x and ";
                MySQL = MySQL + " sec_ped_3203=sec_ped_3204x and ";
                MySQL = MySQL + " doc_ped_3203=doc_ped_3204x and " + ls_WHERE2;

                comando.CommandText = MySQL;
                AgregaParametros_PED(comando, true, lCompa, lVende);
                adapter.SelectCommand = comando;
                adapter.Fill(registros);

                nRegistro = registros.Rows.Count;

                for (int nRow = 0; nRow < nRegistro; nRow++)
                {
                    E_reg3204x regCursor1 = new E_reg3204x();
                    regCursor1.compania_3204x = registros.Rows[nRow]["compania_3204x"].ToString().Trim();
                    regCursor1.sec_ped_3204x = registros.Rows[nRow]["sec_ped_3204x"].ToString().Trim();
                    regCursor1.doc_ped_3204x = registros.Rows[nRow]["doc_ped_3204x"].ToString().Trim();
                    // The cast needs a binary value, so a null signature throws and the call
                    // answers "01". Newtonsoft writes a byte array into the JSON as a base64
                    // string.
                    regCursor1.firma_3204x = (byte[])registros.Rows[nRow]["firma_3204x"];

                    // No Clear follows this last query, because the table is not used again.
                    regPedido.Lreg3204x.Add(regCursor1);
                }

                //FIN REGISTROS FOTOS FIRMAS

                regPedido.respuesta = "00";
                // Reached only when all ten queries and every conversion have succeeded, so "00"
                // always comes with the complete lists. A child table with no matching rows just
                // leaves its list empty.
                regPedido.descr_respu = "OK";
                // The JSON is wrapped between "@" and "%", the same frame the "01" and "02"
                // answers use.
                ls_Respu = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(regPedido) + "%";

                return ls_Respu;
            }
            catch (System.Exception ex)
            {
                // Exceptions from opening, querying, casting or serializing all land here. The
                // message goes back as descr_respu, and the lists in regPedidoVacio are still
                // empty.
                regPedidoVacio.respuesta = "01";
                regPedidoVacio.descr_respu = ex.Message;
                ls_Respu = "@" + Newtonsoft.Json.JsonConvert.SerializeObject(regPedidoVacio) + "%";
                return ls_Respu;
            }
            finally
            {
                // Runs after each return above, in the try and in the catch; calling Close on a
                // connection that never opened does nothing.
                conexion.Close();
            }
        }

        /// <summary>
        /// Replaces the parameters of the shared command with the values for one query. OleDb
        /// ignores the "?" names and binds by position. The order here must therefore follow the
        /// SQL text: an optional leading company for the child table, then company, company,
        /// seller, company, seller.
        /// </summary>
        private static void AgregaParametros_PED(OleDbCommand comando, bool conCompania, string lCompa, string lVende)
        {
            // Without this clear, the reused command would keep the previous query's values. The
            // count would grow by five or six per query and no longer match the placeholders.
            comando.Parameters.Clear();
            if (conCompania)
                comando.Parameters.AddWithValue("?", lCompa ?? "");
            // These five values always follow, in the placeholder order of ls_WHERE; a null
            // company or seller is sent as an empty string.
            comando.Parameters.AddWithValue("?", lCompa ?? "");
            comando.Parameters.AddWithValue("?", lCompa ?? "");
            comando.Parameters.AddWithValue("?", lVende ?? "");
            comando.Parameters.AddWithValue("?", lCompa ?? "");
            comando.Parameters.AddWithValue("?", lVende ?? "");
        }

    }
}
