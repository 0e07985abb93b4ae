/*
 * Reads a seller's invoices for one company from an OLE DB source and returns them as one JSON
 * string framed by @ and %. Lee_Facturas first builds one WHERE fragment, Qs, that picks reg3023
 * headers by company, an empty salida_3023, a fecha_mod_3023 range and the seller's clients, and
 * runs it against reg3023. It then runs fourteen more queries, one per related table, each keeping
 * only rows whose company, sec_sal and doc_sal match a header that passes the same fragment.
 * Agrega_Parametros binds company and seller values to the positional ? markers before every
 * query, so its order must follow the order of ? in the text. All queries share one connection,
 * command, adapter and DataTable, and the reply code is 00 with data, 02 when no header matches,
 * or 01 with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web.Services;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace WSV001
{
    public partial class WWS_DB
    {
        /// <summary>
        /// Every path that reaches the try returns "@" + JSON + "%"; ii_EBase supplies compania and
        /// vendedor for the filter, and the two dates bound fecha_mod_3023. For example, if
        /// ii_Fecha_Ini is later than ii_Fecha_Fin in the non-CA01 branch, BETWEEN matches nothing
        /// and the reply is 02.
        /// </summary>
        public string Lee_Facturas(  E_Base ii_EBase
                                   , string ii_Entrada
                                   , DateTime ii_Fecha_Ini
                                   , DateTime ii_Fecha_Fin
                                   )
        {
            //VARIABLE PARA EL MANEJO DE ACCESO REMOTO A LA BASE
            DataTable LT = new DataTable("DT01");
            // The connection is opened only inside the try, so the finally closes it on every path
            // past that point, including the early 02 return; calling Close on a connection that
            // never opened does not throw.
            OleDbConnection LConn = new OleDbConnection(MyConnectionString);
            // Ls collects the success reply; each list is created up front so that a related table
            // with no rows serializes as an empty array rather than null.
            E_Facturas Ls = new E_Facturas();
                Ls.Lreg3023   = new List<E_reg3023>();
                Ls.Lreg3023h  = new List<E_reg3023h>();
                Ls.Lreg3023a  = new List<E_reg3023a>();
                Ls.Lreg3023a  = new List<E_reg3023a>();
                Ls.Lreg3023b  = new List<E_reg3023b>();
                Ls.Lreg3023c  = new List<E_reg3023c>();
                Ls.Lreg3023d  = new List<E_reg3023d>();
                Ls.Lreg3023g  = new List<E_reg3023g>();
                Ls.Lreg3023i  = new List<E_reg3023i>();
                Ls.Lreg3023k  = new List<E_reg3023k>();
                Ls.Lreg3024d  = new List<E_reg3024d>();
                Ls.Lreg3024e  = new List<E_reg3024e>();
                Ls.Lreg3024f  = new List<E_reg3024f>();
                Ls.Lreg3024g  = new List<E_reg3024g>();
                Ls.Lreg3024h  = new List<E_reg3024h>();
                Ls.Lreg3024x  = new List<E_reg3024x>();
            // Le is the reply for the no-data and error cases; its lists are created but never
            // filled, so those replies carry only the code, the text and empty arrays.
            E_Facturas Le = new E_Facturas();
                Le.Lreg3023   = new List<E_reg3023>();
                Le.Lreg3023h  = new List<E_reg3023h>();
                Le.Lreg3023a  = new List<E_reg3023a>();
                Le.Lreg3023b  = new List<E_reg3023b>();
                Le.Lreg3023c  = new List<E_reg3023c>();
                Le.Lreg3023d  = new List<E_reg3023d>();
                Le.Lreg3023g  = new List<E_reg3023g>();
                Le.Lreg3023i  = new List<E_reg3023i>();
                Le.Lreg3023k  = new List<E_reg3023k>();
                Le.Lreg3024d  = new List<E_reg3024d>();
                Le.Lreg3024e  = new List<E_reg3024e>();
                Le.Lreg3024f  = new List<E_reg3024f>();
                Le.Lreg3024g  = new List<E_reg3024g>();
                Le.Lreg3024h  = new List<E_reg3024h>();
                Le.Lreg3024x  = new List<E_reg3024x>();
            //VARIABLE PARA VALIDAR ENTRADA
            string LIn_Entrada = ii_Entrada.ToString().Trim();
            // Whichever object is serialized, the JSON is framed by a leading @ and a trailing %,
            // so a reader can find both ends of the reply.
            string LRespuesta = "";
            //VARIABLE PARA EL QUERY A MANDAR A EJECUTAR
            string Qx   = "";

            //VARIABLE PARA EL QUERY A MANDAR A EJECUTAR
            string Qs = "";

            // The FRNS value is concatenated into the CA01 filter as a literal rather than bound,
            // so both branches keep exactly five ? markers and one parameter routine serves either
            // branch.
            string LSec_Sal_3023 = "";

            //SE AGREGAN LOS CAMPOS REQUERIDOS PARA EL REGISTRO O CONSULTA
            LSec_Sal_3023 = @"FRNS";

                // Qs is a WHERE fragment without the word where, so it can follow where in the
                // header query and follow and inside each EXISTS subquery.
                Qs = "";
                // String == is an exact, case-sensitive comparison, so only the text CA01 written
                // exactly so takes this branch, and a null compania falls to the else branch. This
                // runs before the try, so a null ii_EBase throws to the caller instead of becoming
                // a 01 reply.
                if ( ii_EBase.compania == "CA01" ) {
                    // The five ? markers come in this order: header company, reg2005 company,
                    // reg2005 seller, reg2005ze company, reg2005ze seller, which is the order
                    // Agrega_Parametros adds them. A client listed in either seller table
                    // qualifies; a client in both still yields each header once, since IN only
                    // tests membership.
                    Qs = " compania_3023 = ?" +
                         " and  salida_3023 = ''" +
                         " and  sec_sal_3023 = '" + LSec_Sal_3023 +"'" + 
                         " and  fecha_mod_3023 between '2020-01-01 00:00:00' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                         " and  (cliente_3023 in (select cliente_2005 " +
                         " from reg2005 " + 
                         " where compania_2005 = ? and  vendedor_2005 = ?)" +
                         " or  cliente_3023 in (select cliente_2005ze" + //A (Zeta)
                         " from reg2005ze " +
                         " where compania_2005ze = ?" +
                         " and vendedor_2005ze = ?)" +
                         ")";
                } else {
                    // This branch filters fecha_mod_3023 between ii_Fecha_Ini and ii_Fecha_Fin,
                    // both inclusive because BETWEEN is used. The CA01 branch instead adds a
                    // sec_sal_3023 filter and uses a fixed lower bound, so ii_Fecha_Ini has no
                    // effect for that company. Dates are written into the text as yyyy/MM/dd
                    // HH:mm:ss, for example 2024/03/31 23:59:59. The value is formatted with the
                    // server's DateTime, with no time zone conversion. The client is the seller's
                    // in reg2005 or shared with the seller in reg2005ze.
                    Qs = " compania_3023 = ?" +
                         " and  salida_3023 = ''" +
                         " and  fecha_mod_3023 between '" + ii_Fecha_Ini.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "' and '" + ii_Fecha_Fin.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                         " and  (cliente_3023 in (select cliente_2005 " +
                         " from reg2005 " + 
                         " where compania_2005 = ? and  vendedor_2005 = ?)" +
                         " or  cliente_3023 in (select cliente_2005ze" + //A (Zeta)
                         " from reg2005ze " +
                         " where compania_2005ze = ?" +
                         " and vendedor_2005ze = ?)" +
                         ")";
                }

            // Everything from opening the connection to serializing the reply sits in this try, so
            // a failed open, a bad SQL text or a failed cast in any mapping loop ends in the 01
            // reply from the catch.
            try
            {
                //ABRE LA CONEXION
                    LConn.Open();

                    //PRINCIPAL
                    MySQL = @"select * " +
                               " from reg3023 " +
                               " where " + Qs;
                    // One command and one adapter serve all fifteen queries; each later step
                    // replaces CommandText and rebinds parameters on this same object before
                    // filling.
                    OleDbCommand LCon = LConn.CreateCommand();
                    LCon.CommandText = MySQL;
                    // false binds five values, matching the five ? markers in Qs; for example,
                    // company CA01 with seller 015 binds CA01, CA01, 015, CA01, 015.
                    Agrega_Parametros(LCon, ii_EBase, false);

                    // Because the connection is already open when Fill runs, Fill leaves it open
                    // afterward, which lets every later query reuse it without reopening.
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);

                    //EN CASO DE DATOS NO LOCALIZADOS
                    long Lreg = 0;
                    // LT starts empty, so this count covers only the header rows.
                    Lreg = LT.Rows.Count;
                    // A row count cannot be negative, so this branch runs only when no header
                    // matches; the related tables are then not queried at all.
                    if ( Lreg <= 0 ) 
                    { 
                        Le.respuesta  = "02";
                        Le.descr_respu = "No Tiene Facturas Para este Vendedor";

                        // The finally still runs after this return and closes the connection.
                        LRespuesta = "@" + JsonConvert.SerializeObject( Le ) + "%";
                        return LRespuesta; 
                    } 

                    // With Lreg at zero the bound would be -1 and the loop would not run, but the
                    // early return above already handles that case.
                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Text columns go through ToString and Trim, so a database null becomes an
                        // empty string, while each cast to DateTime, Decimal or int needs a
                        // non-null value of exactly that type or throws InvalidCastException,
                        // which ends in the 01 reply.
                        E_reg3023 Ld = new E_reg3023();
                            // The filter matches on compania_3023, so this value equals the bound
                            // company once padding is trimmed.
                            Ld.compania_3023     = LT.Rows[j]["compania_3023"].ToString().Trim();
                            // Under CA01 the filter admits only FRNS here once padding is trimmed.
                            Ld.sec_sal_3023      = LT.Rows[j]["sec_sal_3023"].ToString().Trim();
                            Ld.doc_sal_3023      = LT.Rows[j]["doc_sal_3023"].ToString().Trim();
                            // Dates are copied as DateTime values; Json.NET writes them in ISO
                            // 8601 form by default.
                            Ld.fecha_3023        = (DateTime)LT.Rows[j]["fecha_3023"];
                            Ld.tipo_doc_3023     = LT.Rows[j]["tipo_doc_3023"].ToString().Trim();
                            // Every client here appears in reg2005 or reg2005ze for the bound
                            // seller, because of the two IN subqueries.
                            Ld.cliente_3023      = LT.Rows[j]["cliente_3023"].ToString().Trim();
                            Ld.vendedor_3023     = LT.Rows[j]["vendedor_3023"].ToString().Trim();
                            Ld.municipio_3023    = LT.Rows[j]["municipio_3023"].ToString().Trim();
                            Ld.zona_3023         = LT.Rows[j]["zona_3023"].ToString().Trim();
                            Ld.empleado_3023     = LT.Rows[j]["empleado_3023"].ToString().Trim();
                            Ld.moneda_3023       = LT.Rows[j]["moneda_3023"].ToString().Trim();
                            Ld.tasa_3023         = (Decimal)LT.Rows[j]["tasa_3023"];
                            Ld.auto_cxc_3023     = LT.Rows[j]["auto_cxc_3023"].ToString().Trim();
                            Ld.contado_3023      = LT.Rows[j]["contado_3023"].ToString().Trim();
                            Ld.che_npieza_3023   = LT.Rows[j]["che_npieza_3023"].ToString().Trim();
                            // The filter requires salida_3023 = '', so this field is always empty
                            // after Trim.
                            Ld.salida_3023       = LT.Rows[j]["salida_3023"].ToString().Trim();       
                            Ld.para_despacho_3023    = LT.Rows[j]["para_despacho_3023"].ToString().Trim();
                            Ld.statu_3023        = LT.Rows[j]["statu_3023"].ToString().Trim();
                            Ld.paga_al_ven_3023  = LT.Rows[j]["paga_al_ven_3023"].ToString().Trim();
                            Ld.audito_3023       = LT.Rows[j]["audito_3023"].ToString().Trim();
                            Ld.traspaso_3023     = LT.Rows[j]["traspaso_3023"].ToString().Trim();
                            Ld.apli_impuesto_3023= LT.Rows[j]["apli_impuesto_3023"].ToString().Trim();
                            Ld.t_precio_3023     = LT.Rows[j]["t_precio_3023"].ToString().Trim();
                            Ld.espera_despacho_3023 = LT.Rows[j]["espera_despacho_3023"].ToString().Trim();
                            Ld.doc_ord_3023      = LT.Rows[j]["doc_ord_3023"].ToString().Trim();
                            Ld.sec_ped_3023      = LT.Rows[j]["sec_ped_3023"].ToString().Trim();
                            Ld.doc_ped_3023      = LT.Rows[j]["doc_ped_3023"].ToString().Trim();
                            Ld.sec_cot_3023      = LT.Rows[j]["sec_cot_3023"].ToString().Trim();
                            Ld.doc_cot_3023      = LT.Rows[j]["doc_cot_3023"].ToString().Trim();
                            Ld.sec_con_3023      = LT.Rows[j]["sec_con_3023"].ToString().Trim();
                            Ld.doc_con_3023      = LT.Rows[j]["doc_con_3023"].ToString().Trim();
                            // An unboxing (int) cast succeeds only when the provider returns an
                            // Int32; a column returned as Int16 or Decimal throws even when its
                            // number is valid.
                            Ld.dia_vence_3023    = (int)LT.Rows[j]["dia_vence_3023"];
                            Ld.descuento_3023    = (Decimal)LT.Rows[j]["descuento_3023"];
                            Ld.impuesto_3023     = (Decimal)LT.Rows[j]["impuesto_3023"];
                            Ld.valor_3023        = (Decimal)LT.Rows[j]["valor_3023"];
                            Ld.abono_3023        = (Decimal)LT.Rows[j]["abono_3023"];
                            Ld.valor_re_3023     = (Decimal)LT.Rows[j]["valor_re_3023"];
                            Ld.valor_cxc_3023    = (Decimal)LT.Rows[j]["valor_cxc_3023"];
                            Ld.cant_art_3023     = (Decimal)LT.Rows[j]["cant_art_3023"];
                            Ld.com_fis_3023      = LT.Rows[j]["com_fis_3023"].ToString().Trim();
                            Ld.rnc_3023          = LT.Rows[j]["rnc_3023"].ToString().Trim();
                            Ld.creado_por_3023   = LT.Rows[j]["creado_por_3023"].ToString().Trim();
                            Ld.fecha_cre_3023    = (DateTime)LT.Rows[j]["fecha_cre_3023"];
                            Ld.modifi_por_3023   = LT.Rows[j]["modifi_por_3023"].ToString().Trim();
                            // fecha_mod_3023 is the column the date filter ranges over, so each
                            // value read here lies within the bounds built into Qs.
                            Ld.fecha_mod_3023    = (DateTime)LT.Rows[j]["fecha_mod_3023"];         
          
                        // Headers are added in the order the source returns them; the query has no
                        // ORDER BY, so that order is not fixed.
                        Ls.Lreg3023.Add(Ld);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        // Clear removes the rows but keeps the columns, so each later Fill adds
                        // its own columns to the same table and the old ones hold DBNull; each
                        // loop reads only the current table's columns, whose suffixes differ per
                        // table.
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    // LQ repeats the header filter inside each EXISTS, so a related row comes back
                    // only when its header would itself pass that filter.
                    string LQ  = "";
                    LQ = Qs;

                    // The columns named in the copy of Qs are unqualified; they resolve to the
                    // inner reg3023 because every related table uses its own suffix. The match is
                    // on company, sec_sal and doc_sal together.
                    MySQL = "select * " +
                        " from reg3023h " +
                        " where compania_3023h = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023h" +
                               " and  sec_sal_3023 = sec_sal_3023h" +
                               " and  doc_sal_3023 = doc_sal_3023h" +
                               " and " + LQ + ")";
                    // Replacing CommandText leaves the previous parameters on the command, which
                    // is why Agrega_Parametros clears them before binding.
                    LCon.CommandText = MySQL;
                    // true adds one more company value first, for the outer compania_3023h marker,
                    // then the five for the copy of Qs inside EXISTS: six markers, six values.
                    Agrega_Parametros(LCon, ii_EBase, true);
                    // The adapter is pointed again at the same command object, which now carries
                    // the new text and parameters.
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);

                    // Lreg is reused from the header step and set again from the fresh count.
                    Lreg = 0;
                    Lreg = LT.Rows.Count;

                    // Related rows are not checked against the header list in memory; the EXISTS
                    // clause alone decides which rows come back.
                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // A header with no rows in this table has no entries here; in the JSON,
                        // the lists are linked only by their shared company, sec_sal and doc_sal
                        // values.
                        E_reg3023h D3023h = new E_reg3023h();
                            D3023h.compania_3023h = LT.Rows[j]["compania_3023h"].ToString().Trim();
                            D3023h.sec_sal_3023h  = LT.Rows[j]["sec_sal_3023h"].ToString().Trim();
                            D3023h.doc_sal_3023h  = LT.Rows[j]["doc_sal_3023h"].ToString().Trim();
                            // A null line number makes this cast throw, and the whole call then
                            // returns 01, dropping every list already filled.
                            D3023h.n_linea_3023h  = (int)LT.Rows[j]["n_linea_3023h"];
                            D3023h.comenta_3023h  = LT.Rows[j]["comenta_3023h"].ToString().Trim();
         
                        Ls.Lreg3023h.Add(D3023h);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // Same steps as the previous table, applied to reg3023a; only the table, its
                    // suffix and the column mapping differ.
                    MySQL = "select * " +
                        " from reg3023a " +
                        " where compania_3023a = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023a" +
                               " and  sec_sal_3023 = sec_sal_3023a" +
                               " and  doc_sal_3023 = doc_sal_3023a" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    // Parameters are rebuilt from ii_EBase each time rather than kept, so every
                    // query binds the same company and seller.
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    // Unlike the header step, there is no early return here; zero rows leave
                    // Lreg3023a empty and the next table is still read.
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Every decimal cast in this block needs a non-null numeric column, while
                        // text columns such as articulo_3023a and almacen_3023a accept nulls as
                        // empty strings.
                        E_reg3023a Da = new E_reg3023a();
                            Da.compania_3023a = LT.Rows[j]["compania_3023a"].ToString().Trim();
                            Da.sec_sal_3023a  = LT.Rows[j]["sec_sal_3023a"].ToString().Trim();
                            Da.doc_sal_3023a  = LT.Rows[j]["doc_sal_3023a"].ToString().Trim();
                            Da.n_linea_3023a  = (int)LT.Rows[j]["n_linea_3023a"];
                            Da.articulo_3023a= LT.Rows[j]["articulo_3023a"].ToString().Trim();
                            Da.almacen_3023a  = LT.Rows[j]["almacen_3023a"].ToString().Trim();
                            Da.t_unidad_m_3023a= LT.Rows[j]["t_unidad_m_3023a"].ToString().Trim();
                            Da.cant_art_3023a  = (Decimal)LT.Rows[j]["cant_art_3023a"];
                            Da.precio_b_3023a  = (Decimal)LT.Rows[j]["precio_b_3023a"];
                            Da.precio_vn_3023a = (Decimal)LT.Rows[j]["precio_vn_3023a"];
                            Da.t_unidad_l_3023a= LT.Rows[j]["t_unidad_l_3023a"].ToString().Trim();
                            Da.cant_art_l_3023a = (Decimal)LT.Rows[j]["cant_art_l_3023a"];
                            Da.precio_bl_3023a  = (Decimal)LT.Rows[j]["precio_bl_3023a"];
                            Da.precio_vnl_3023a = (Decimal)LT.Rows[j]["precio_vnl_3023a"];
                            Da.impuesto_3023a  = (Decimal)LT.Rows[j]["impuesto_3023a"];
                            Da.importe_3023a   = (Decimal)LT.Rows[j]["importe_3023a"];
                            Da.imp_inclu_precio_3023a = LT.Rows[j]["imp_inclu_precio_3023a"].ToString().Trim();
                            Da.espera_despacho_3023a  = LT.Rows[j]["espera_despacho_3023a"].ToString().Trim();
                            Da.comision_3023a  = (Decimal)LT.Rows[j]["comision_3023a"];
                            Da.punto_3023a     = (Decimal)LT.Rows[j]["punto_3023a"];
                            Da.cargo_adi_3023a = (Decimal)LT.Rows[j]["cargo_adi_3023a"];
         
                        Ls.Lreg3023a.Add(Da);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3023b is tied to its header in the same way, on the three key columns.
                    MySQL = "select * " +
                        " from reg3023b " +
                        " where compania_3023b = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023b" +
                               " and  sec_sal_3023 = sec_sal_3023b" +
                               " and  doc_sal_3023 = doc_sal_3023b" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    // The count comes from this query alone, because the rows from reg3023a were
                    // cleared before the Fill.
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3023b Db = new E_reg3023b();
                            Db.compania_3023b = LT.Rows[j]["compania_3023b"].ToString().Trim();
                            Db.sec_sal_3023b = LT.Rows[j]["sec_sal_3023b"].ToString().Trim();
                            Db.doc_sal_3023b = LT.Rows[j]["doc_sal_3023b"].ToString().Trim();
                            Db.n_linea_3023b = (int)LT.Rows[j]["n_linea_3023b"];
                            // impuesto_3023b and valor_por_3023b are read as text through
                            // ToString, unlike the decimal impuesto_3023a, so their JSON values
                            // are strings whatever the column type.
                            Db.impuesto_3023b= LT.Rows[j]["impuesto_3023b"].ToString().Trim();
                            Db.moneda_3023b  = LT.Rows[j]["moneda_3023b"].ToString().Trim();
                            Db.tasa_3023b    = (Decimal)LT.Rows[j]["tasa_3023b"];
                            Db.valor_por_3023b = LT.Rows[j]["valor_por_3023b"].ToString().Trim();
                            Db.valor_3023b   = (Decimal)LT.Rows[j]["valor_3023b"];
         
                        Ls.Lreg3023b.Add(Db);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3023c follows the same filter and key match as the tables before it.
                    MySQL = "select * " +
                        " from reg3023c " +
                        " where compania_3023c = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023c" +
                               " and  sec_sal_3023 = sec_sal_3023c" +
                               " and  doc_sal_3023 = doc_sal_3023c" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Each row needs both discount columns to be non-null numbers; a null in
                        // either aborts the whole call with 01.
                        E_reg3023c Dc = new E_reg3023c();
                            Dc.compania_3023c   = LT.Rows[j]["compania_3023c"].ToString().Trim();
                            Dc.sec_sal_3023c   = LT.Rows[j]["sec_sal_3023c"].ToString().Trim();
                            Dc.doc_sal_3023c   = LT.Rows[j]["doc_sal_3023c"].ToString().Trim();
                            Dc.n_linea_3023c   = (int)LT.Rows[j]["n_linea_3023c"];
                            Dc.descuento_p_3023c = (Decimal)LT.Rows[j]["descuento_p_3023c"];
                            Dc.descuento_v_3023c = (Decimal)LT.Rows[j]["descuento_v_3023c"];
         
                        Ls.Lreg3023c.Add(Dc);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3023d uses the same EXISTS match on company, sec_sal and doc_sal.
                    MySQL = "select * " +
                        " from reg3023d " +
                        " where compania_3023d = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023d" +
                               " and  sec_sal_3023 = sec_sal_3023d" +
                               " and  doc_sal_3023 = doc_sal_3023d" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3023d Dd = new E_reg3023d();
                            Dd.compania_3023d = LT.Rows[j]["compania_3023d"].ToString().Trim();
                            Dd.sec_sal_3023d = LT.Rows[j]["sec_sal_3023d"].ToString().Trim();
                            Dd.doc_sal_3023d = LT.Rows[j]["doc_sal_3023d"].ToString().Trim();
                            Dd.n_linea_3023d = (int)LT.Rows[j]["n_linea_3023d"];
                            // serial_art_3023d and modulo_3023d are text, so nulls in them arrive
                            // as empty strings.
                            Dd.serial_art_3023d = LT.Rows[j]["serial_art_3023d"].ToString().Trim();
                            Dd.modulo_3023d = LT.Rows[j]["modulo_3023d"].ToString().Trim();

                        Ls.Lreg3023d.Add(Dd);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // Each SQL fragment starts with a space, so reg3023g and where stay separate
                    // words when the pieces are joined.
                    MySQL = "select * " +
                        " from reg3023g" +
                        " where compania_3023g = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023g" +
                               " and  sec_sal_3023 = sec_sal_3023g" +
                               " and  doc_sal_3023 = doc_sal_3023g" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Only the line number is cast here; descr_3023g passes through ToString
                        // and Trim.
                        E_reg3023g Dg = new E_reg3023g();
                            Dg.compania_3023g   = LT.Rows[j]["compania_3023g"].ToString().Trim();
                            Dg.sec_sal_3023g = LT.Rows[j]["sec_sal_3023g"].ToString().Trim();
                            Dg.doc_sal_3023g = LT.Rows[j]["doc_sal_3023g"].ToString().Trim();
                            Dg.n_linea_3023g = (int)LT.Rows[j]["n_linea_3023g"];
                            Dg.descr_3023g   = LT.Rows[j]["descr_3023g"].ToString().Trim();
         
                        Ls.Lreg3023g.Add(Dg);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3023i is matched to its header on the same three key columns.
                    MySQL = "select * " +
                        " from reg3023i" +
                        " where compania_3023i = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023i" +
                               " and  sec_sal_3023 = sec_sal_3023i" +
                               " and  doc_sal_3023 = doc_sal_3023i" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // This table has no line-number column; each row carries cliente_3023i and
                        // t_puntos_3023i instead.
                        E_reg3023i Di = new E_reg3023i();
                            Di.compania_3023i = LT.Rows[j]["compania_3023i"].ToString().Trim();
                            Di.sec_sal_3023i = LT.Rows[j]["sec_sal_3023i"].ToString().Trim();
                            Di.doc_sal_3023i = LT.Rows[j]["doc_sal_3023i"].ToString().Trim();
                            Di.cliente_3023i = LT.Rows[j]["cliente_3023i"].ToString().Trim();
                            Di.t_puntos_3023i= (Decimal)LT.Rows[j]["t_puntos_3023i"];
         
                        Ls.Lreg3023i.Add(Di);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3023k follows the same filter and key match.
                    MySQL = "select * " +
                        " from reg3023k" +
                        " where compania_3023k = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3023k" +
                               " and  sec_sal_3023 = sec_sal_3023k" +
                               " and  doc_sal_3023 = doc_sal_3023k" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3023k Dk = new E_reg3023k();
                            Dk.compania_3023k = LT.Rows[j]["compania_3023k"].ToString().Trim();
                            Dk.sec_sal_3023k = LT.Rows[j]["sec_sal_3023k"].ToString().Trim();
                            Dk.doc_sal_3023k = LT.Rows[j]["doc_sal_3023k"].ToString().Trim();
                            Dk.n_linea_3023k= (int)LT.Rows[j]["n_linea_3023k"];
                            Dk.tipo_doc_3023k= LT.Rows[j]["tipo_doc_3023k"].ToString().Trim();
                            Dk.doc_num_3023k = LT.Rows[j]["doc_num_3023k"].ToString().Trim();
                            Dk.valor_3023k = (Decimal)LT.Rows[j]["valor_3023k"];
                            Dk.descr_3023k = LT.Rows[j]["descr_3023k"].ToString().Trim();
                            // fecha_3023k is cast to DateTime, so a null date aborts the call just
                            // as a null number would.
                            Dk.fecha_3023k = (DateTime)LT.Rows[j]["fecha_3023k"];
                            Dk.auditada_3023k  = LT.Rows[j]["auditada_3023k"].ToString().Trim();
                            Dk.depositada_3023k = LT.Rows[j]["depositada_3023k"].ToString().Trim();
                        Ls.Lreg3023k.Add(Dk);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024d is matched on the sale keys of reg3023, the same as the reg3023
                    // tables.
                    MySQL = "select * " +
                        " from reg3024d" +
                        " where compania_3024d = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024d" +
                               " and  sec_sal_3023 = sec_sal_3024d" +
                               " and  doc_sal_3023 = doc_sal_3024d" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;
                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Rows here carry sec_ent_3024d and doc_ent_3024d alongside the sale keys;
                        // all of them except valor_3024d are text.
                        E_reg3024d D4d = new E_reg3024d();
                            D4d.compania_3024d = LT.Rows[j]["compania_3024d"].ToString().Trim();
                            D4d.sec_sal_3024d = LT.Rows[j]["sec_sal_3024d"].ToString().Trim();
                            D4d.doc_sal_3024d = LT.Rows[j]["doc_sal_3024d"].ToString().Trim();
                            D4d.sec_ent_3024d = LT.Rows[j]["sec_ent_3024d"].ToString().Trim();
                            D4d.doc_ent_3024d = LT.Rows[j]["doc_ent_3024d"].ToString().Trim();
                            D4d.tipo_dev_3024d= LT.Rows[j]["tipo_dev_3024d"].ToString().Trim();
                            D4d.valor_3024d = (Decimal)LT.Rows[j]["valor_3024d"];
                        Ls.Lreg3024d.Add(D4d);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024e uses the same EXISTS match on company, sec_sal and doc_sal.
                    MySQL = "select * " +
                        " from reg3024e" +
                        " where compania_3024e = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024e" +
                               " and  sec_sal_3023 = sec_sal_3024e" +
                               " and  doc_sal_3023 = doc_sal_3024e" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3024e D4e = new E_reg3024e();
                            D4e.compania_3024e   = LT.Rows[j]["compania_3024e"].ToString().Trim();
                            D4e.sec_sal_3024e   = LT.Rows[j]["sec_sal_3024e"].ToString().Trim();
                            D4e.doc_sal_3024e   = LT.Rows[j]["doc_sal_3024e"].ToString().Trim();
                            // Two separate line numbers are read, n_linea_s_3024e and
                            // n_linea_e_3024e, both as int, so either one being null aborts the
                            // call.
                            D4e.n_linea_s_3024e = (int)LT.Rows[j]["n_linea_s_3024e"];
                            D4e.sec_ent_3024e   = LT.Rows[j]["sec_ent_3024e"].ToString().Trim();
                            D4e.doc_ent_3024e  = LT.Rows[j]["doc_ent_3024e"].ToString().Trim();
                            D4e.n_linea_e_3024e = (int)LT.Rows[j]["n_linea_e_3024e"];
                            D4e.cant_art_3024e = (Decimal)LT.Rows[j]["cant_art_3024e"];

                        Ls.Lreg3024e.Add(D4e);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024f follows the same filter and key match.
                    MySQL = "select * " +
                        " from reg3024f" +
                        " where compania_3024f = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024f" +
                               " and  sec_sal_3023 = sec_sal_3024f" +
                               " and  doc_sal_3023 = doc_sal_3024f" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Only text columns are read here, so no value in this block can make a
                        // cast fail.
                        E_reg3024f D4f = new E_reg3024f();
                            D4f.compania_3024f = LT.Rows[j]["compania_3024f"].ToString().Trim();
                            D4f.sec_sal_3024f = LT.Rows[j]["sec_sal_3024f"].ToString().Trim();
                            D4f.doc_sal_3024f = LT.Rows[j]["doc_sal_3024f"].ToString().Trim();
                            D4f.proveedor_3024f = LT.Rows[j]["proveedor_3024f"].ToString().Trim();
                            D4f.sec_cxp_3024f   = LT.Rows[j]["sec_cxp_3024f"].ToString().Trim();
                            D4f.doc_cxp_3024f   = LT.Rows[j]["doc_cxp_3024f"].ToString().Trim();

                        Ls.Lreg3024f.Add(D4f);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024g is matched to its header on the same three key columns.
                    MySQL = "select * " +
                        " from reg3024g" +
                        " where compania_3024g = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024g" +
                               " and  sec_sal_3023 = sec_sal_3024g" +
                               " and  doc_sal_3023 = doc_sal_3024g" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3024g D4g = new E_reg3024g();
                            D4g.compania_3024g = LT.Rows[j]["compania_3024g"].ToString().Trim();
                            D4g.sec_sal_3024g  = LT.Rows[j]["sec_sal_3024g"].ToString().Trim();
                            D4g.doc_sal_3024g  = LT.Rows[j]["doc_sal_3024g"].ToString().Trim();
                            D4g.n_linea_3024g  = (int)LT.Rows[j]["n_linea_3024g"];
                            // importe_dev_3024g and impuesto_dev_3024g are both cast to Decimal
                            // and must be non-null.
                            D4g.importe_dev_3024g = (Decimal)LT.Rows[j]["importe_dev_3024g"];
                            D4g.impuesto_dev_3024g= (Decimal)LT.Rows[j]["impuesto_dev_3024g"];

                        Ls.Lreg3024g.Add(D4g);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024h uses the same EXISTS match on company, sec_sal and doc_sal.
                    MySQL = "select * " +
                        " from reg3024h" +
                        " where compania_3024h = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024h" +
                               " and  sec_sal_3023 = sec_sal_3024h" +
                               " and  doc_sal_3023 = doc_sal_3024h" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        // Only the three key columns are read; any other columns the table returns
                        // are ignored.
                        E_reg3024h D4h= new E_reg3024h();
                            D4h.compania_3024h = LT.Rows[j]["compania_3024h"].ToString().Trim();
                            D4h.sec_sal_3024h  = LT.Rows[j]["sec_sal_3024h"].ToString().Trim();
                            D4h.doc_sal_3024h  = LT.Rows[j]["doc_sal_3024h"].ToString().Trim();
                        Ls.Lreg3024h.Add(D4h);
                    }

                    //LIMPIA LAS VARIABLES                    
                    try 
                    {
                        LT.Clear();
                    }
                    catch (Exception e1)
                    {
                    }

                    LQ  = "";
                    LQ = Qs;

                    // reg3024x is the last table read; LT is not cleared afterward, since no later
                    // query uses it.
                    MySQL = "select * " +
                        " from reg3024x" +
                        " where compania_3024x = ?" +
                        " and  exists (select * " +
                               " from reg3023 " +
                               " where compania_3023 = compania_3024x" +
                               " and  sec_sal_3023 = sec_sal_3024x" +
                               " and  doc_sal_3023 = doc_sal_3024x" +
                               " and " + LQ + ")";
                    LCon.CommandText = MySQL;
                    Agrega_Parametros(LCon, ii_EBase, true);
                    da.SelectCommand = LCon;

                    // ASOCIA METODO DE DATOS AL ADAPTADOR 
                    da.Fill(LT);
                    Lreg = LT.Rows.Count;

                    for(int j=0; j<=(Lreg-1); j++)
                    {
                        E_reg3024x D4x = new E_reg3024x();
                            D4x.compania_3024x = LT.Rows[j]["compania_3024x"].ToString().Trim();
                            D4x.sec_sal_3024x  = LT.Rows[j]["sec_sal_3024x"].ToString().Trim();
                            D4x.doc_sal_3024x  = LT.Rows[j]["doc_sal_3024x"].ToString().Trim();
                            // firma_3024x is cast to byte[], so a null throws; Json.NET writes a
                            // byte array as a base64 string, and that is how it appears in the
                            // reply.
                            D4x.firma_3024x    = (byte[])LT.Rows[j]["firma_3024x"];
                        Ls.Lreg3024x.Add(D4x);
                    }

                // Execution reaches here only after all fifteen queries and mappings have
                // finished; only then is Ls marked 00.
                Ls.respuesta = "00";
                Ls.descr_respu = "OK";

                // Ls is serialized with every list, including the empty ones.
                LRespuesta = "@" + JsonConvert.SerializeObject( Ls ) + "%";
                return LRespuesta;

            }
            catch (Exception ex)
            {
                    // Any exception from open, fill or mapping lands here; Le is returned instead
                    // of Ls, so any lists already filled in Ls are dropped.
                    Le.respuesta  = "01";
                    // The exception message goes into the reply exactly as the provider or runtime
                    // wrote it.
                    Le.descr_respu = ex.Message;

                LRespuesta = "@" + JsonConvert.SerializeObject( Le ) + "%";
                return LRespuesta;
            }
            finally
            {
                // Runs after the return in the try and after the return in the catch.
                LConn.Close();
            }

        }

        //PARAMETROS DEL FILTRO DE FACTURAS (COMPANIA DEL DETALLE OPCIONAL)
        private static void Agrega_Parametros(  OleDbCommand ii_Cmd
                                              , E_Base ii_EBase
                                              , bool ii_Detalle
                                              )
        {
            // A null company or seller is bound as an empty string, which then matches only rows
            // whose column equals ''.
            string LCompania = ii_EBase.compania ?? "";
            string LVendedor = ii_EBase.vendedor ?? "";

            // Clearing first is needed because the same command is reused across queries; leftover
            // values would shift every positional marker.
            ii_Cmd.Parameters.Clear();
            // The extra leading company value serves the outer compania marker of a related-table
            // query, which comes before the five markers of the embedded filter.
            if ( ii_Detalle ) {
                ii_Cmd.Parameters.AddWithValue("?", LCompania);
            }
            // OLE DB binds ? markers by position, not by name, so these five must stay in the
            // order company, company, seller, company, seller used by both branches of Qs.
            ii_Cmd.Parameters.AddWithValue("?", LCompania);
            ii_Cmd.Parameters.AddWithValue("?", LCompania);
            ii_Cmd.Parameters.AddWithValue("?", LVendedor);
            ii_Cmd.Parameters.AddWithValue("?", LCompania);
            ii_Cmd.Parameters.AddWithValue("?", LVendedor);
        }
    }
}
