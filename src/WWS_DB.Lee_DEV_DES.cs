/*
 * Reads rows for one company and one vendedor from an OLE DB source and returns them as JSON text
 * framed between "@" and "%". Lee_DEV first selects reg3013 rows through a date window and a chain
 * of joins that ends at reg2005. It then runs eight child queries that embed the same filter
 * inside an EXISTS, so each child set lines up with the selected reg3013 rows. Lee_DES selects
 * active reg3207 rows for the given chofer and then their reg3207a lines. Each method opens one
 * connection and reuses one command, one adapter and one DataTable from query to query, and it
 * answers with an envelope whose respuesta is "00", "01" or "02".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

// -- Manejo de datos
using System.Data.OleDb;

// -- Operaciones con Json --
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Returns one JSON envelope for ii_EBase.compania and ii_EBase.vendedor: first the reg3013
        /// rows that pass FiltroFecha, then the rows of eight tables tied to those reg3013 rows by
        /// compania, sec_ent and doc_ent. The date bounds are written into the SQL text. The
        /// company and vendedor values travel as OLE DB parameters, and "" is sent when either is
        /// null.
        /// </summary>
        public string Lee_DEV (E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            // -- Instancio Datatable a Utilizar --
            DataTable MyDataTable = new DataTable("DT01");

            //-- Cadena de Conexion --
            OleDbConnection conexion = new OleDbConnection(MyConnectionString);


            // Envelope for the success reply. All nine lists start empty rather than null, so a
            // child query that matches nothing still serializes as an empty array.
            E_Devolucion TDevolucion = new E_Devolucion();
            TDevolucion.Lreg3013 = new List<E_reg3013>();
            TDevolucion.Lreg3013a = new List<E_reg3013a>();
            TDevolucion.Lreg3013h = new List<E_reg3013h>();
            TDevolucion.Lreg3013j = new List<E_reg3013j>();
            TDevolucion.Lreg3014c = new List<E_reg3014c>();
            TDevolucion.Lreg3014d = new List<E_reg3014d>();
            TDevolucion.Lreg3014e = new List<E_reg3014e>();
            TDevolucion.Lreg3014f = new List<E_reg3014f>();
            TDevolucion.Lreg3014g = new List<E_reg3014g>();


            // Separate envelope for the "01" and "02" replies. Its lists are never filled, so a
            // failure midway discards whatever TDevolucion had already collected, and the reply
            // carries only empty lists plus the code and message.
            E_Devolucion TDevolPerdidas = new E_Devolucion();
            TDevolPerdidas.Lreg3013 = new List<E_reg3013>();
            TDevolPerdidas.Lreg3013a = new List<E_reg3013a>();
            TDevolPerdidas.Lreg3013h = new List<E_reg3013h>();
            TDevolPerdidas.Lreg3013j = new List<E_reg3013j>();
            TDevolPerdidas.Lreg3014c = new List<E_reg3014c>();
            TDevolPerdidas.Lreg3014d = new List<E_reg3014d>();
            TDevolPerdidas.Lreg3014e = new List<E_reg3014e>();
            TDevolPerdidas.Lreg3014f = new List<E_reg3014f>();
            TDevolPerdidas.Lreg3014g = new List<E_reg3014g>();


            // -- Hngo para el formato --
            string Retorno = ii_Entrada.ToString().Trim();
            // Holds the framed reply, "@" + JSON + "%". The markers are added on each of the three
            // return paths.
            string RetornoJsonStr = "";
            // WHERE fragment over reg3013. It is used as is by the first query and, wrapped in an
            // EXISTS, by every child query. It carries exactly two positional placeholders,
            // company first and vendedor second, and every query must supply them in that order
            // after any placeholders of its own.
            string FiltroFecha = "";

            // The two branches build the same text except for the lower date bound. When the
            // company code equals this literal, the range starts at a fixed literal date and
            // ii_Fecha_Ini is not read. Otherwise both bounds come from the arguments.
            if (ii_EBase.compania == "CA01")
            {
                // A reg3013 row qualifies only through this chain: some reg3014d row shares its
                // compania, sec_ent and doc_ent; that row's sec_sal and doc_sal match a reg3023
                // row; and that reg3023 row's cliente matches a reg2005 row whose vendedor_2005
                // equals the second parameter. The match goes through reg2005, not through
                // vendedor_3013. The ")" after "vendedor_2005 = ?" closes this inner EXISTS.
                FiltroFecha = "compania_3013 = ? and " +
                               " exists (select * " +
                                         " from reg3014d, reg3023, reg2005 " +
                                       " where compania_3014d = compania_3013 and " +
                                             " sec_ent_3014d = sec_ent_3013 and " +
                                             " doc_ent_3014d = doc_ent_3013 and " +
                                             " compania_3023 = compania_3014d and " +
                                             " sec_sal_3023  = sec_sal_3014d and " +
                                             " doc_sal_3023  = doc_sal_3014d and " +
                                             " compania_2005 = compania_3023 and " +
                                             " cliente_2005  = cliente_3023  and " +
                                             " vendedor_2005 = ?) and " +
                                             " fecha_mod_3013 between '2020-01-01' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";

            }
            else
            {
                // The dates are written into the text, not passed as parameters, in the invariant
                // culture, so the "/" separator does not depend on the server culture. BETWEEN
                // includes both ends. An end date of
                // 2024/05/31 00:00:00 therefore leaves out rows changed later that same day.
                FiltroFecha = "compania_3013 = ? and " +
                               " exists (select * " +
                                         " from reg3014d, reg3023, reg2005 " +
                                       " where compania_3014d = compania_3013 and " +
                                             " sec_ent_3014d = sec_ent_3013 and " +
                                             " doc_ent_3014d = doc_ent_3013 and " +
                                             " compania_3023 = compania_3014d and " +
                                             " sec_sal_3023  = sec_sal_3014d and " +
                                             " doc_sal_3023  = doc_sal_3014d and " +
                                             " compania_2005 = compania_3023 and " +
                                             " cliente_2005  = cliente_3023  and " +
                                             " vendedor_2005 = ?) and " +
                                             " fecha_mod_3013 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";

            }

            // Each child query opens its own EXISTS on reg3013 and splices FiltroFecha in after
            // its key conditions, and this extra ")" closes that EXISTS. Without it every child
            // SQL text would be unbalanced, the first child Fill would throw, and the reply would
            // become "01".
            string FiltroFechaEndp = FiltroFecha + ")";


            // Any exception from Open, Fill, a column lookup or a cast lands in the catch below
            // and produces a "01" reply. The finally block runs after the return value has been
            // computed.
            try
            {
                // -- Realizo la busqueda en Base de Datos MySQL que devuelve un Dataset --
                conexion.Open();

                // -- Busqueda reg3013 --
                MySQL = "select *  from reg3013  where " + FiltroFecha;

                // One command object serves all nine queries. Each later query swaps CommandText
                // and rebuilds the parameter list.
                OleDbCommand MyConsulta = conexion.CreateCommand();
                MyConsulta.CommandText = MySQL;
                // OLE DB binds "?" placeholders by position, not by name, so the AddWithValue
                // calls must follow the order of "?" in the text: compania_3013 first, then
                // vendedor_2005. A null field is sent as an empty string, not as a null.
                MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                // The adapter runs only SelectCommand. Because the connection is already open,
                // Fill uses it as it is and leaves it open after each call.
                OleDbDataAdapter MyAdapter = new OleDbDataAdapter();
                MyAdapter.SelectCommand = MyConsulta;
                //-------------------------
                MyAdapter.Fill(MyDataTable);

                // Row count of the reg3013 query. It decides between the "02" reply and the full
                // read.
                long TotalFilas = MyDataTable.Rows.Count;
                // With no reg3013 rows, no child query could match either, since each one requires
                // a reg3013 row passing the same filter. The method therefore returns "02" at
                // once.
                if (TotalFilas <= 0)
                {
                    TDevolPerdidas.respuesta = "02";
                    TDevolPerdidas.descr_respu = "No Tiene Devoluciones Este Vendedor";

                    // For example, an empty result serializes TDevolPerdidas with respuesta "02",
                    // and the caller receives "@{...}%". Returning here still runs the finally
                    // block, so the connection is closed.
                    RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDevolPerdidas) + "%";

                    return RetornoJsonStr;
                }
                else
                {
                    // Maps each DataRow to an E_reg3013 by column name. A column missing from the
                    // result throws ArgumentException and ends in the "01" reply.
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3013 FilaEncb3013 = new E_reg3013();

                        // Text columns go through ToString().Trim(). A NULL arrives as DBNull,
                        // whose ToString is empty, so NULL text becomes "", and trailing padding
                        // is removed.
                        FilaEncb3013.compania_3013 = MyDataTable.Rows[i]["compania_3013"].ToString().Trim();
                        FilaEncb3013.sec_ent_3013 = MyDataTable.Rows[i]["sec_ent_3013"].ToString().Trim();
                        FilaEncb3013.doc_ent_3013 = MyDataTable.Rows[i]["doc_ent_3013"].ToString().Trim();
                        // Date columns are unboxed with a direct cast, so they must be non-NULL
                        // DateTime values. A NULL raises InvalidCastException, and the whole call
                        // returns "01".
                        FilaEncb3013.fecha_3013 = (DateTime)MyDataTable.Rows[i]["fecha_3013"];
                        FilaEncb3013.tipo_doc_3013 = MyDataTable.Rows[i]["tipo_doc_3013"].ToString().Trim();
                        FilaEncb3013.proveedor_3013 = MyDataTable.Rows[i]["proveedor_3013"].ToString().Trim();
                        FilaEncb3013.vendedor_3013 = MyDataTable.Rows[i]["vendedor_3013"].ToString().Trim();
                        FilaEncb3013.zona_3013 = MyDataTable.Rows[i]["zona_3013"].ToString().Trim();
                        FilaEncb3013.empleado_3013 = MyDataTable.Rows[i]["empleado_3013"].ToString().Trim();
                        FilaEncb3013.moneda_3013 = MyDataTable.Rows[i]["moneda_3013"].ToString().Trim();
                        // Unboxing to decimal needs the boxed value to be exactly decimal. A
                        // column the provider returns as double or int would throw even when its
                        // value is valid, and so would a NULL.
                        FilaEncb3013.tasa_3013 = (decimal)MyDataTable.Rows[i]["tasa_3013"];
                        FilaEncb3013.auto_cxp_3013 = MyDataTable.Rows[i]["auto_cxp_3013"].ToString().Trim();
                        FilaEncb3013.contado_3013 = MyDataTable.Rows[i]["contado_3013"].ToString().Trim();
                        FilaEncb3013.che_npieza_3013 = MyDataTable.Rows[i]["che_npieza_3013"].ToString().Trim();
                        FilaEncb3013.salida_3013 = MyDataTable.Rows[i]["salida_3013"].ToString().Trim();
                        FilaEncb3013.statu_3013 = MyDataTable.Rows[i]["statu_3013"].ToString().Trim();
                        FilaEncb3013.audito_3013 = MyDataTable.Rows[i]["audito_3013"].ToString().Trim();
                        FilaEncb3013.traspaso_3013 = MyDataTable.Rows[i]["traspaso_3013"].ToString().Trim();
                        FilaEncb3013.apli_impuesto_3013 = MyDataTable.Rows[i]["apli_impuesto_3013"].ToString().Trim();
                        FilaEncb3013.n_aprobacion_3013 = MyDataTable.Rows[i]["n_aprobacion_3013"].ToString().Trim();
                        FilaEncb3013.fecha_llega_3013 = (DateTime)MyDataTable.Rows[i]["fecha_llega_3013"];
                        FilaEncb3013.sec_cxp_3013 = MyDataTable.Rows[i]["sec_cxp_3013"].ToString().Trim();
                        FilaEncb3013.doc_cxp_3013 = MyDataTable.Rows[i]["doc_cxp_3013"].ToString().Trim();
                        FilaEncb3013.sec_ord_3013 = MyDataTable.Rows[i]["sec_ord_3013"].ToString().Trim();
                        FilaEncb3013.doc_ord_3013 = MyDataTable.Rows[i]["doc_ord_3013"].ToString().Trim();
                        FilaEncb3013.sec_coc_3013 = MyDataTable.Rows[i]["sec_coc_3013"].ToString().Trim();
                        FilaEncb3013.doc_coc_3013 = MyDataTable.Rows[i]["doc_coc_3013"].ToString().Trim();
                        // The same rule holds for integers: the provider type must be exactly
                        // Int32, and NULL is not accepted.
                        FilaEncb3013.dia_vence_3013 = (Int32)MyDataTable.Rows[i]["dia_vence_3013"];
                        FilaEncb3013.descuento_3013 = (decimal)MyDataTable.Rows[i]["descuento_3013"];
                        FilaEncb3013.impuesto_3013 = (decimal)MyDataTable.Rows[i]["impuesto_3013"];
                        FilaEncb3013.valor_3013 = (decimal)MyDataTable.Rows[i]["valor_3013"];
                        FilaEncb3013.abono_3013 = (decimal)MyDataTable.Rows[i]["abono_3013"];
                        FilaEncb3013.valor_re_3013 = (decimal)MyDataTable.Rows[i]["valor_re_3013"];
                        FilaEncb3013.valor_cxp_3013 = (decimal)MyDataTable.Rows[i]["valor_cxp_3013"];
                        FilaEncb3013.cant_art_3013 = (decimal)MyDataTable.Rows[i]["cant_art_3013"];
                        FilaEncb3013.rnc_3013 = MyDataTable.Rows[i]["rnc_3013"].ToString().Trim();
                        FilaEncb3013.com_fis_3013 = MyDataTable.Rows[i]["com_fis_3013"].ToString().Trim();
                        FilaEncb3013.a_impuesto_3013 = MyDataTable.Rows[i]["a_impuesto_3013"].ToString().Trim();
                        FilaEncb3013.m_costo_real_3013 = MyDataTable.Rows[i]["m_costo_real_3013"].ToString().Trim();
                        FilaEncb3013.m_cr_ent_auto_3013 = MyDataTable.Rows[i]["m_cr_ent_auto_3013"].ToString().Trim();
                        FilaEncb3013.m_cr_ent_manu_3013 = MyDataTable.Rows[i]["m_cr_ent_manu_3013"].ToString().Trim();
                        FilaEncb3013.m_cs_ent_manu_3013 = MyDataTable.Rows[i]["m_cs_ent_manu_3013"].ToString().Trim();
                        FilaEncb3013.fecha_fac_3013 = (DateTime)MyDataTable.Rows[i]["fecha_fac_3013"];
                        FilaEncb3013.creado_por_3013 = MyDataTable.Rows[i]["creado_por_3013"].ToString().Trim();
                        FilaEncb3013.fecha_cre_3013 = (DateTime)MyDataTable.Rows[i]["fecha_cre_3013"];
                        FilaEncb3013.modifi_por_3013 = MyDataTable.Rows[i]["modifi_por_3013"].ToString().Trim();
                        FilaEncb3013.fecha_mod_3013 = (DateTime)MyDataTable.Rows[i]["fecha_mod_3013"];

                        // Rows are appended in the order the provider returns them. The query has
                        // no ORDER BY, so that order is not fixed.
                        TDevolucion.Lreg3013.Add(FilaEncb3013);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Removes the reg3013 rows before the next Fill. Without it they would
                        // stay in front of the reg3013a rows, and the next loop would try to map
                        // them too. Any exception from Clear is ignored.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3013a --
                    MySQL = "select *  from reg3013a  where compania_3013a = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3013a and " +
                                                                                          " sec_ent_3013 = sec_ent_3013a and " +
                                                                                          " doc_ent_3013 = doc_ent_3013a and " + FiltroFechaEndp;

                    // Child query: reg3013a rows of the company whose key triple matches a reg3013
                    // row passing FiltroFecha. This set lines up with the reg3013 rows already
                    // read as long as the data does not change between the two queries.
                    MyConsulta.CommandText = MySQL;
                    // Drops the two parameters of the previous query. This text has three
                    // placeholders, and stale values would shift the binding.
                    MyConsulta.Parameters.Clear();
                    // Three values in placeholder order: compania_3013a, then compania_3013 inside
                    // FiltroFecha, then vendedor_2005. The company value is added twice because
                    // each placeholder takes its own parameter.
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    // SelectCommand already refers to MyConsulta, so this assignment changes
                    // nothing. It keeps each query block self-contained.
                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    // TotalFilas is reused as the row count of the current query only. Clear above
                    // ensures it does not include the header rows.
                    TotalFilas = MyDataTable.Rows.Count;
                    // Each reg3013a row becomes one E_reg3013a, and its key triple is copied as
                    // trimmed text.
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3013a FilaEncb3013a = new E_reg3013a();

                        FilaEncb3013a.compania_3013a = MyDataTable.Rows[i]["compania_3013a"].ToString().Trim();
                        FilaEncb3013a.sec_ent_3013a = MyDataTable.Rows[i]["sec_ent_3013a"].ToString().Trim();
                        FilaEncb3013a.doc_ent_3013a = MyDataTable.Rows[i]["doc_ent_3013a"].ToString().Trim();
                        FilaEncb3013a.n_linea_3013a = (Int32)MyDataTable.Rows[i]["n_linea_3013a"];
                        FilaEncb3013a.articulo_3013a = MyDataTable.Rows[i]["articulo_3013a"].ToString().Trim();
                        FilaEncb3013a.almacen_3013a = MyDataTable.Rows[i]["almacen_3013a"].ToString().Trim();
                        FilaEncb3013a.t_unidad_m_3013a = MyDataTable.Rows[i]["t_unidad_m_3013a"].ToString().Trim();
                        // Quantities and costs are cast straight to decimal. A NULL in any of them
                        // makes the call return "01", with none of the rows read so far.
                        FilaEncb3013a.cant_art_3013a = (decimal)MyDataTable.Rows[i]["cant_art_3013a"];
                        FilaEncb3013a.costo_pro_c_3013a = (decimal)MyDataTable.Rows[i]["costo_pro_c_3013a"];
                        FilaEncb3013a.costo_pro_vn_3013a = (decimal)MyDataTable.Rows[i]["costo_pro_vn_3013a"];
                        FilaEncb3013a.t_unidad_l_3013a = MyDataTable.Rows[i]["t_unidad_l_3013a"].ToString().Trim();
                        FilaEncb3013a.cant_art_l_3013a = (decimal)MyDataTable.Rows[i]["cant_art_l_3013a"];
                        FilaEncb3013a.costo_pro_cl_3013a = (decimal)MyDataTable.Rows[i]["costo_pro_cl_3013a"];
                        FilaEncb3013a.costo_pro_vnl_3013a = (decimal)MyDataTable.Rows[i]["costo_pro_vnl_3013a"];
                        FilaEncb3013a.impuesto_3013a = (decimal)MyDataTable.Rows[i]["impuesto_3013a"];
                        FilaEncb3013a.importe_3013a = (decimal)MyDataTable.Rows[i]["importe_3013a"];
                        FilaEncb3013a.imp_inclu_precio_3013a = MyDataTable.Rows[i]["imp_inclu_precio_3013a"].ToString().Trim();
                        // fecha_v_3013a must be non-NULL on every selected line, or the cast
                        // fails.
                        FilaEncb3013a.fecha_v_3013a = (DateTime)MyDataTable.Rows[i]["fecha_v_3013a"];
                        FilaEncb3013a.costo_real_m_3013a = (decimal)MyDataTable.Rows[i]["costo_real_m_3013a"];
                        FilaEncb3013a.costo_real_vnm_3013a = (decimal)MyDataTable.Rows[i]["costo_real_vnm_3013a"];
                        FilaEncb3013a.costo_real_l_3013a = (decimal)MyDataTable.Rows[i]["costo_real_l_3013a"];
                        FilaEncb3013a.costo_real_vnl_3013a = (decimal)MyDataTable.Rows[i]["costo_real_vnl_3013a"];
                        FilaEncb3013a.costo_sug_m_3013a = (decimal)MyDataTable.Rows[i]["costo_sug_m_3013a"];
                        FilaEncb3013a.costo_sug_vnm_3013a = (decimal)MyDataTable.Rows[i]["costo_sug_vnm_3013a"];
                        FilaEncb3013a.costo_sug_l_3013a = (decimal)MyDataTable.Rows[i]["costo_sug_l_3013a"];
                        FilaEncb3013a.costo_sug_vnl_3013a = (decimal)MyDataTable.Rows[i]["costo_sug_vnl_3013a"];
                        FilaEncb3013a.factor_real_3013a = (decimal)MyDataTable.Rows[i]["factor_real_3013a"];
                        FilaEncb3013a.factor_sug_3013a = (decimal)MyDataTable.Rows[i]["factor_sug_3013a"];

                        // Lines go into a flat list, not under their reg3013 item. The link is
                        // kept only through the compania, sec_ent and doc_ent values copied into
                        // each item.
                        TDevolucion.Lreg3013a.Add(FilaEncb3013a);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3013a rows. The columns stay, so the next Fill adds the
                        // reg3013h columns to the same table.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3013h --
                    MySQL = "select *  from reg3013h  where compania_3013h = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3013h and " +
                                                                                          " sec_ent_3013 = sec_ent_3013h and " +
                                                                                          " doc_ent_3013 = doc_ent_3013h and " + FiltroFechaEndp;

                    // Same EXISTS pattern, here over reg3013h, with the same three placeholders.
                    MyConsulta.CommandText = MySQL;
                    // Without this Clear, re-adding would leave six values for three placeholders.
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    // Number of reg3013h rows returned by this Fill.
                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3013h FilaEncb3013h = new E_reg3013h();

                        // The key triple copied here is what ties each reg3013h item to its
                        // reg3013 item in the reply.
                        FilaEncb3013h.compania_3013h = MyDataTable.Rows[i]["compania_3013h"].ToString().Trim();
                        FilaEncb3013h.sec_ent_3013h = MyDataTable.Rows[i]["sec_ent_3013h"].ToString().Trim();
                        FilaEncb3013h.doc_ent_3013h = MyDataTable.Rows[i]["doc_ent_3013h"].ToString().Trim();
                        // n_linea_3013h is cast to Int32, so a NULL or another integer width from
                        // the provider ends the call with "01".
                        FilaEncb3013h.n_linea_3013h = (Int32)MyDataTable.Rows[i]["n_linea_3013h"];
                        FilaEncb3013h.comenta_3013h = MyDataTable.Rows[i]["comenta_3013h"].ToString().Trim();

                        TDevolucion.Lreg3013h.Add(FilaEncb3013h);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3013h rows before the reg3013j query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3013j --
                    MySQL = "select *  from reg3013j  where compania_3013j = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3013j and " +
                                                                                          " sec_ent_3013 = sec_ent_3013j and " +
                                                                                          " doc_ent_3013 = doc_ent_3013j and " + FiltroFechaEndp;

                    // reg3013j rows of the company whose reg3013 row passes the same filter.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    // vendedor comes last, matching the final placeholder inside FiltroFecha.
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3013j FilaEncb3013j = new E_reg3013j();

                        FilaEncb3013j.compania_3013j = MyDataTable.Rows[i]["compania_3013j"].ToString().Trim();
                        FilaEncb3013j.sec_ent_3013j = MyDataTable.Rows[i]["sec_ent_3013j"].ToString().Trim();
                        FilaEncb3013j.doc_ent_3013j = MyDataTable.Rows[i]["doc_ent_3013j"].ToString().Trim();
                        FilaEncb3013j.n_linea_3013j = (Int32)MyDataTable.Rows[i]["n_linea_3013j"];
                        FilaEncb3013j.maquina_3013j = MyDataTable.Rows[i]["maquina_3013j"].ToString().Trim();
                        FilaEncb3013j.empleado_3013j = MyDataTable.Rows[i]["empleado_3013j"].ToString().Trim();
                        // fecha_3013j is the only date column of this table and must be non-NULL.
                        FilaEncb3013j.fecha_3013j = (DateTime)MyDataTable.Rows[i]["fecha_3013j"];
                        FilaEncb3013j.tipo_razon_3013j = MyDataTable.Rows[i]["tipo_razon_3013j"].ToString().Trim();
                        FilaEncb3013j.accion_3013j = MyDataTable.Rows[i]["accion_3013j"].ToString().Trim();
                        FilaEncb3013j.prog_usado_3013j = MyDataTable.Rows[i]["prog_usado_3013j"].ToString().Trim();
                        FilaEncb3013j.razon_3013j = MyDataTable.Rows[i]["razon_3013j"].ToString().Trim();
                        FilaEncb3013j.autoriza_3013j = MyDataTable.Rows[i]["autoriza_3013j"].ToString().Trim();

                        // Appended to Lreg3013j. An empty result leaves the list empty but
                        // present.
                        TDevolucion.Lreg3013j.Add(FilaEncb3013j);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3013j rows before the reg3014c query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3014c --
                    MySQL = "select *  from reg3014c  where compania_3014c = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3014c and " +
                                                                                          " sec_ent_3013 = sec_ent_3014c and " +
                                                                                          " doc_ent_3013 = doc_ent_3014c and " + FiltroFechaEndp;

                    // reg3014c rows are tied to reg3013 through sec_ent and doc_ent only. Their
                    // sec_sal, doc_sal and n_linea_s are copied without any filter.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3014c FilaEncb3014c = new E_reg3014c();

                        FilaEncb3014c.compania_3014c = MyDataTable.Rows[i]["compania_3014c"].ToString().Trim();
                        FilaEncb3014c.sec_ent_3014c = MyDataTable.Rows[i]["sec_ent_3014c"].ToString().Trim();
                        FilaEncb3014c.doc_ent_3014c = MyDataTable.Rows[i]["doc_ent_3014c"].ToString().Trim();
                        // This table has two line numbers, n_linea_e and n_linea_s, and both are
                        // cast to Int32.
                        FilaEncb3014c.n_linea_e_3014c = (Int32)MyDataTable.Rows[i]["n_linea_e_3014c"];
                        FilaEncb3014c.sec_sal_3014c = MyDataTable.Rows[i]["sec_sal_3014c"].ToString().Trim();
                        FilaEncb3014c.doc_sal_3014c = MyDataTable.Rows[i]["doc_sal_3014c"].ToString().Trim();
                        FilaEncb3014c.n_linea_s_3014c = (Int32)MyDataTable.Rows[i]["n_linea_s_3014c"];
                        // valor_3014c must be a non-NULL decimal.
                        FilaEncb3014c.valor_3014c = (decimal)MyDataTable.Rows[i]["valor_3014c"];

                        TDevolucion.Lreg3014c.Add(FilaEncb3014c);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3014c rows before the reg3014d query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3014d --
                    MySQL = "select *  from reg3014d where compania_3014d = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3014d and " +
                                                                                          " sec_ent_3013 = sec_ent_3014d and " +
                                                                                          " doc_ent_3013 = doc_ent_3014d and " + FiltroFechaEndp;

                    // reg3014d is also the first table inside FiltroFecha's own EXISTS, but here
                    // it is read in full. Every reg3014d row of a selected reg3013 row is
                    // returned, including rows whose sec_sal and doc_sal lead to no reg3023 row or
                    // to a client of another vendedor.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3014d FilaEncb3014d = new E_reg3014d();

                        FilaEncb3014d.compania_3014d = MyDataTable.Rows[i]["compania_3014d"].ToString().Trim();
                        FilaEncb3014d.sec_ent_3014d = MyDataTable.Rows[i]["sec_ent_3014d"].ToString().Trim();
                        FilaEncb3014d.doc_ent_3014d = MyDataTable.Rows[i]["doc_ent_3014d"].ToString().Trim();
                        FilaEncb3014d.sec_sal_3014d = MyDataTable.Rows[i]["sec_sal_3014d"].ToString().Trim();
                        FilaEncb3014d.doc_sal_3014d = MyDataTable.Rows[i]["doc_sal_3014d"].ToString().Trim();
                        FilaEncb3014d.tipo_dev_3014d = MyDataTable.Rows[i]["tipo_dev_3014d"].ToString().Trim();
                        // valor_3014d is cast to decimal, so a NULL ends the call with "01".
                        FilaEncb3014d.valor_3014d = (decimal)MyDataTable.Rows[i]["valor_3014d"];

                        TDevolucion.Lreg3014d.Add(FilaEncb3014d);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3014d rows before the reg3014e query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3014e --
                    MySQL = "select *  from reg3014e where compania_3014e = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3014e and " +
                                                                                          " sec_ent_3013 = sec_ent_3014e and " +
                                                                                          " doc_ent_3013 = doc_ent_3014e and " + FiltroFechaEndp;

                    // reg3014e rows of the selected reg3013 rows. Only sec_ent and doc_ent take
                    // part in the filter, while sec_ent_a, doc_ent_a and n_linea_ea are copied
                    // unfiltered.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3014e FilaEncb3014e = new E_reg3014e();

                        FilaEncb3014e.compania_3014e = MyDataTable.Rows[i]["compania_3014e"].ToString().Trim();
                        FilaEncb3014e.sec_ent_3014e = MyDataTable.Rows[i]["sec_ent_3014e"].ToString().Trim();
                        FilaEncb3014e.doc_ent_3014e = MyDataTable.Rows[i]["doc_ent_3014e"].ToString().Trim();
                        // This table has three Int32 line numbers, n_linea_e, n_linea_s and
                        // n_linea_ea, and each must be non-NULL.
                        FilaEncb3014e.n_linea_e_3014e = (Int32)MyDataTable.Rows[i]["n_linea_e_3014e"];
                        FilaEncb3014e.sec_sal_3014e = MyDataTable.Rows[i]["sec_sal_3014e"].ToString().Trim();
                        FilaEncb3014e.doc_sal_3014e = MyDataTable.Rows[i]["doc_sal_3014e"].ToString().Trim();
                        FilaEncb3014e.n_linea_s_3014e = (Int32)MyDataTable.Rows[i]["n_linea_s_3014e"];
                        FilaEncb3014e.sec_ent_a_3014e = MyDataTable.Rows[i]["sec_ent_a_3014e"].ToString().Trim();
                        FilaEncb3014e.doc_ent_a_3014e = MyDataTable.Rows[i]["doc_ent_a_3014e"].ToString().Trim();
                        FilaEncb3014e.n_linea_ea_3014e = (Int32)MyDataTable.Rows[i]["n_linea_ea_3014e"];
                        FilaEncb3014e.cant_art_3014e = (decimal)MyDataTable.Rows[i]["cant_art_3014e"];

                        TDevolucion.Lreg3014e.Add(FilaEncb3014e);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3014e rows before the reg3014f query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3014f --
                    MySQL = "select *  from reg3014f where compania_3014f = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3014f and " +
                                                                                          " sec_ent_3013 = sec_ent_3014f and " +
                                                                                          " doc_ent_3013 = doc_ent_3014f and " + FiltroFechaEndp;

                    // reg3014f rows of the selected reg3013 rows. sec_cxc and doc_cxc are copied
                    // without a filter.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3014f FilaEncb3014f = new E_reg3014f();

                        FilaEncb3014f.compania_3014f = MyDataTable.Rows[i]["compania_3014f"].ToString().Trim();
                        FilaEncb3014f.sec_ent_3014f = MyDataTable.Rows[i]["sec_ent_3014f"].ToString().Trim();
                        FilaEncb3014f.doc_ent_3014f = MyDataTable.Rows[i]["doc_ent_3014f"].ToString().Trim();
                        FilaEncb3014f.sec_cxc_3014f = MyDataTable.Rows[i]["sec_cxc_3014f"].ToString().Trim();
                        FilaEncb3014f.doc_cxc_3014f = MyDataTable.Rows[i]["doc_cxc_3014f"].ToString().Trim();

                        // reg3014f is read as text only, so NULLs here become "" instead of
                        // failing.
                        TDevolucion.Lreg3014f.Add(FilaEncb3014f);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Clears the reg3014f rows before the last query.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3014g --
                    MySQL = "select *  from reg3014g where compania_3014g = ? and " +
                                                   " exists (select *  from reg3013  where compania_3013 = compania_3014g and " +
                                                                                          " sec_ent_3013 = sec_ent_3014g and " +
                                                                                          " doc_ent_3013 = doc_ent_3014g and " + FiltroFechaEndp;

                    // Last child query, over reg3014g. No Clear follows it, because the table is
                    // not used again.
                    MyConsulta.CommandText = MySQL;
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3014g FilaEncb3014g = new E_reg3014g();

                        FilaEncb3014g.compania_3014g = MyDataTable.Rows[i]["compania_3014g"].ToString().Trim();
                        FilaEncb3014g.sec_ent_3014g = MyDataTable.Rows[i]["sec_ent_3014g"].ToString().Trim();
                        FilaEncb3014g.doc_ent_3014g = MyDataTable.Rows[i]["doc_ent_3014g"].ToString().Trim();
                        // n_linea_3014g and the two decimal amounts below must be non-NULL.
                        FilaEncb3014g.n_linea_3014g = (Int32)MyDataTable.Rows[i]["n_linea_3014g"];
                        FilaEncb3014g.importe_dev_3014g = (decimal)MyDataTable.Rows[i]["importe_dev_3014g"];
                        FilaEncb3014g.impuesto_dev_3014g = (decimal)MyDataTable.Rows[i]["impuesto_dev_3014g"];

                        TDevolucion.Lreg3014g.Add(FilaEncb3014g);
                    }

                    // Reached only when the reg3013 query and all eight child queries have
                    // succeeded. Any child list may still be empty.
                    TDevolucion.respuesta = "00";
                    TDevolucion.descr_respu = "OK";

                    // TDevolucion carries every list filled above. TDevolPerdidas is not used on
                    // this path.
                    RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDevolucion) + "%";

                    return RetornoJsonStr;
                }
            }
            catch (Exception Ex)
            {
                // The exception message goes into descr_respu verbatim. For example, a NULL date
                // column gives respuesta "01" with the InvalidCastException message.
                TDevolPerdidas.respuesta = "01";
                TDevolPerdidas.descr_respu = Ex.Message;

                // Uses the same "@" and "%" framing as the other two replies, so every reply has
                // one layout whatever its code.
                RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDevolPerdidas) + "%";

                return RetornoJsonStr;
            }
            finally
            {
                // -- Cierro Conexion --
                conexion.Close();
            }
        }



        /// <summary>
        /// Returns one JSON envelope with the reg3207 rows whose compania_3207 equals
        /// ii_EBase.compania, chofer_3207 equals ii_EBase.vendedor and statu_3207 is 'A', plus
        /// their reg3207a lines. Unlike Lee_DEV, the selection has no date condition.
        /// </summary>
        public string Lee_DES(E_Base ii_EBase, string ii_Entrada, DateTime ii_Fecha_Ini, DateTime ii_Fecha_Fin)
        {
            // -- Instancio Datatable a Utilizar --
            DataTable MyDataTable = new DataTable("DT01");

            //-- Cadena de Conexion --
            OleDbConnection conexion = new OleDbConnection(MyConnectionString);


            // Success envelope. Both lists start empty, so an empty reg3207a result still
            // serializes as an array.
            E_Despacho TDespacho = new E_Despacho();
            TDespacho.Lreg3207 = new List<E_reg3207>();
            TDespacho.Lreg3207a = new List<E_reg3207a>();

            // Envelope for "01" and "02". Its lists stay empty, so rows read before a failure are
            // dropped from the reply.
            E_Despacho TDespachoPerdidaServ = new E_Despacho();
            TDespachoPerdidaServ.Lreg3207 = new List<E_reg3207>();
            TDespachoPerdidaServ.Lreg3207a = new List<E_reg3207a>();


            // -- Hngo para el formato --
            string Retorno = ii_Entrada.ToString().Trim();
            // Framed reply text, with the same "@...%" layout as Lee_DEV.
            string RetornoJsonStr = "";


            // Open, both queries and the mapping run inside this try. Any exception becomes a "01"
            // reply, and finally closes the connection.
            try
            {
                // -- Realizo la busqueda en Base de Datos MySQL que devuelve un Dataset --
                conexion.Open();


                // -- Busqueda reg3207 --
                MySQL = "select *  from reg3207  where compania_3207 = ? and " +
                                                "chofer_3207 = ? and " +
                                                "statu_3207 = 'A'";

                // One command serves both queries. This text has two placeholders, compania_3207
                // then chofer_3207.
                OleDbCommand MyConsulta = conexion.CreateCommand();
                MyConsulta.CommandText = MySQL;
                MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                // The vendedor field of ii_EBase fills the chofer_3207 placeholder. A null is sent
                // as "".
                MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                OleDbDataAdapter MyAdapter = new OleDbDataAdapter();
                MyAdapter.SelectCommand = MyConsulta;
                //-------------------------
                MyAdapter.Fill(MyDataTable);

                // Count of matching reg3207 rows. Zero gives the "02" reply without running the
                // line query.
                long TotalFilas = MyDataTable.Rows.Count;
                if (TotalFilas <= 0)
                {
                    TDespachoPerdidaServ.respuesta = "02";
                    TDespachoPerdidaServ.descr_respu = "No Tiene Despacho Este Vendedor";

                    // For example, when no row matches the company, chofer and statu 'A', the
                    // reply is respuesta "02" with this description, framed as "@{...}%".
                    RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDespachoPerdidaServ) + "%";

                    return RetornoJsonStr;
                }
                else
                {
                    // Maps each reg3207 row by column name. Text columns become trimmed strings,
                    // with NULL as "", while the date and decimal casts require non-NULL values of
                    // exactly those types.
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3207 FilaEncb3207 = new E_reg3207();

                        FilaEncb3207.compania_3207 = MyDataTable.Rows[i]["compania_3207"].ToString().Trim();
                        FilaEncb3207.sec_des_3207 = MyDataTable.Rows[i]["sec_des_3207"].ToString().Trim();
                        FilaEncb3207.doc_des_3207 = MyDataTable.Rows[i]["doc_des_3207"].ToString().Trim();
                        FilaEncb3207.fecha_3207 = (DateTime)MyDataTable.Rows[i]["fecha_3207"];
                        FilaEncb3207.tipo_doc_3207 = MyDataTable.Rows[i]["tipo_doc_3207"].ToString().Trim();
                        FilaEncb3207.vehiculo_3207 = MyDataTable.Rows[i]["vehiculo_3207"].ToString().Trim();
                        FilaEncb3207.chofer_3207 = MyDataTable.Rows[i]["chofer_3207"].ToString().Trim();
                        FilaEncb3207.empleado_3207 = MyDataTable.Rows[i]["empleado_3207"].ToString().Trim();
                        FilaEncb3207.statu_3207 = MyDataTable.Rows[i]["statu_3207"].ToString().Trim();
                        FilaEncb3207.sec_sal_3207 = MyDataTable.Rows[i]["sec_sal_3207"].ToString().Trim();
                        FilaEncb3207.doc_sal_3207 = MyDataTable.Rows[i]["doc_sal_3207"].ToString().Trim();
                        FilaEncb3207.cant_art_3207 = (decimal)MyDataTable.Rows[i]["cant_art_3207"];
                        FilaEncb3207.creado_por_3207 = MyDataTable.Rows[i]["creado_por_3207"].ToString().Trim();
                        FilaEncb3207.fecha_cre_3207 = (DateTime)MyDataTable.Rows[i]["fecha_cre_3207"];
                        FilaEncb3207.modifi_por_3207 = MyDataTable.Rows[i]["modifi_por_3207"].ToString().Trim();
                        FilaEncb3207.fecha_mod_3207 = (DateTime)MyDataTable.Rows[i]["fecha_mod_3207"];

                        TDespacho.Lreg3207.Add(FilaEncb3207);
                    }

                    // -- Elimino el Datatable
                    try
                    {
                        // Removes the reg3207 rows but keeps their columns, so the reg3207a Fill
                        // adds its columns to the same table.
                        MyDataTable.Clear();
                    }
                    catch (Exception) { }
                    //----------------------------------------------------------------



                    // -- Busqueda reg3207a --
                    MySQL = "select *  from reg3207a  where compania_3207a = ? and " +
                                                   " exists (select *  from reg3207  where compania_3207 = compania_3207a and " +
                                                                                          " sec_des_3207 = sec_des_3207a and " +
                                                                                          " doc_des_3207 = doc_des_3207a and " +
                                                                                          " chofer_3207 = ? and statu_3207 = 'A' )";

                    // The reg3207a query repeats the chofer and statu 'A' conditions inside its
                    // EXISTS, so it returns only lines whose reg3207 row was selected above. Its
                    // closing parenthesis is written into the text itself rather than appended
                    // from a variable.
                    MyConsulta.CommandText = MySQL;
                    // The company and the driver are added, to match the two placeholders. Leftover
                    // values from the header query would otherwise remain in the list.
                    MyConsulta.Parameters.Clear();
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.compania ?? "");
                    MyConsulta.Parameters.AddWithValue("?", ii_EBase.vendedor ?? "");

                    MyAdapter.SelectCommand = MyConsulta;
                    //-------------------------
                    MyAdapter.Fill(MyDataTable);

                    // Count of reg3207a rows from this Fill only, since Clear removed the reg3207
                    // rows.
                    TotalFilas = MyDataTable.Rows.Count;
                    for (int i = 0; i < TotalFilas; i++)
                    {
                        E_reg3207a FilaEncb3207a = new E_reg3207a();

                        FilaEncb3207a.compania_3207a = MyDataTable.Rows[i]["compania_3207a"].ToString().Trim();
                        FilaEncb3207a.sec_des_3207a = MyDataTable.Rows[i]["sec_des_3207a"].ToString().Trim();
                        FilaEncb3207a.doc_des_3207a = MyDataTable.Rows[i]["doc_des_3207a"].ToString().Trim();
                        // n_linea_3207a must be a non-NULL Int32, and cant_art_l_3207a a non-NULL
                        // decimal.
                        FilaEncb3207a.n_linea_3207a = (Int32)MyDataTable.Rows[i]["n_linea_3207a"];
                        FilaEncb3207a.articulo_3207a = MyDataTable.Rows[i]["articulo_3207a"].ToString().Trim();
                        FilaEncb3207a.almacen_3207a = MyDataTable.Rows[i]["almacen_3207a"].ToString().Trim();
                        FilaEncb3207a.cant_art_l_3207a = (decimal)MyDataTable.Rows[i]["cant_art_l_3207a"];
                        FilaEncb3207a.entrega_mercancia_3207a = MyDataTable.Rows[i]["entrega_mercancia_3207a"].ToString().Trim();

                        // Lines are kept in a flat list. They link to their reg3207 item only
                        // through the compania, sec_des and doc_des values copied into each item.
                        TDespacho.Lreg3207a.Add(FilaEncb3207a);
                    }


                    // Set only after both queries have succeeded. Lreg3207a may be empty when no
                    // line matches.
                    TDespacho.respuesta = "00";
                    TDespacho.descr_respu = "OK";

                    RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDespacho) + "%";

                    return RetornoJsonStr;
                }
            }
            catch (Exception Ex)
            {
                // The exception text becomes descr_respu as it is. Anything already placed in
                // TDespacho is left out of the reply.
                TDespachoPerdidaServ.respuesta = "01";
                TDespachoPerdidaServ.descr_respu = Ex.Message;

                RetornoJsonStr = "@" + JsonConvert.SerializeObject(TDespachoPerdidaServ) + "%";

                return RetornoJsonStr;
            }
            finally
            {
                // -- Cierro Conexion --
                conexion.Close();
            }
        }



    }
}
