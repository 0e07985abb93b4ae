/*
 * Matches a customer payment against that customer's open debits, oldest first, and returns one
 * allocation row per debit it pays. busca_deb_pendiente builds a SQL query for active debits with
 * a balance, reads exchange rates to convert each debit into the payment currency, and spends the
 * remaining amount until it runs out. A caller-owned list of prior allocations (E_DebPagoAnt) is
 * read through busca_DebPagoAnt and updated through mod_DebPagoAnt. Callers can keep passing the
 * same list back, so debits already partly paid in earlier calls show a smaller balance.
 * Llena_Dic_De_com_fis separately loads a sequence-to-code map through a parameterized OleDb
 * query.
 */
using GEN_19N;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Services;

namespace WSV001
{
    //-----------------------------------------------------
    public class E_SecDoc
    {
        public String compania = "";
        public String secuencia = "";
        public String documento = "";


    }
    /// <summary>
    /// Prior-rate record for one debit, filled by lee_reg1061_TasaAnte; busca_deb_pendiente treats
    /// an empty moneda_1061 as "no record" and uses the default date 1900-01-01 as "unset".
    /// </summary>
    public class E_reg1061_esp
    {
        public DateTime fecha_1061 = new DateTime(1900, 1, 1);
        public String moneda_1061 = "";
        public decimal tasa_1061 = 0;
    }
    /// <summary>
    /// Rate-by-date record from lee_Tasa_Actual_ReVaMoneda; a fecha_0026 with year 1900 means no
    /// rate was found.
    /// </summary>
    public class E_reg0026_esp
    {
        public DateTime fecha_0026 = new DateTime(1900, 1, 1);
        public decimal tasa_0026 = 0;
    }
    public class E_reg0151
    {
        public String compania_0151 = "";
        public String sec_doc_0151 = "";
        public String tipo_doc_0151 = "";
        public String statu_0151 = "";
        public String comentario_0151 = "";
        public String creado_por_0151 = "";
        public DateTime fecha_cre_0151 = new DateTime(1900, 1, 1);
        public String modifi_por_0151 = "";
        public DateTime fecha_mod_0151 = new DateTime(1900, 1, 1);

    }
    public class E_reg0017a
    {
        public String compania_0017a = "";
        public String grupo_tipo_0017a = "";
        public String tipo_doc_0017a = "";
    }
    /// <summary>
    /// One allocation line produced by busca_deb_pendiente: which credit pays which debit, how
    /// much, and the balances and rates used. Amounts Abono, BalanceAnte and Balance_Act are in the
    /// payment currency.
    /// </summary>
    public class E_PagoAutoDeb
    {
        /// <summary>
        /// Always set to 0 by busca_deb_pendiente.
        /// </summary>
        public Int32 NL = 0;
        public String sec_cre_2009 = "";
        public String doc_cre_2009 = "";
        public DateTime fecha_2009 = new DateTime(1900, 1, 1);
        public decimal valor_2009 = 0;
        public String sec_deb_2007 = "";
        public String doc_deb_2007 = "";
        public DateTime fecha_2007 = new DateTime(1900, 1, 1);
        /// <summary>
        /// Age of the debit, from its date to the payment date, as returned by Dif_En_Fecha.
        /// </summary>
        public Int32 Edad = 0;
        public Int32 DVence = 0;
        /// <summary>
        /// Days counted from the debit's due date (date plus DVence) to the payment date.
        /// </summary>
        public Int32 DVencido = 0;
        /// <summary>
        /// Open balance before this payment, in payment currency; equal to Balance_Act plus Abono.
        /// </summary>
        public decimal BalanceAnte = 0;
        public String DF = "";
        public decimal PDescuento = 0;
        public decimal VDescuento = 0;
        public decimal Abono = 0;
        public decimal Balance_Act = 0;
        public decimal Abono_d = 0;
        public String tipo_doc_2007 = "";
        public String vendedor_2007 = "";
        public decimal valor_2007 = 0;
        public String moneda_2007 = "";
        /// <summary>
        /// Receives the rate busca_deb_pendiente settles on for the debit, which may replace the
        /// stored tasa_2007.
        /// </summary>
        public decimal tasa_2007 = 0;
        public decimal tasa_act = 0;
        /// <summary>
        /// Receives the debit value minus base-currency payments and prior allocations
        /// (l_saldo_MI), not the converted value.
        /// </summary>
        public decimal valor_MI_2007 = 0;
        /// <summary>
        /// Factor that converted the debit's currency into the payment currency.
        /// </summary>
        public decimal tasa_factor = 0;
    }
    /// <summary>
    /// Running total already allocated to one debit across calls; sec_deb and doc_deb are stored
    /// trimmed and upper-cased by mod_DebPagoAnt.
    /// </summary>
    public class E_DebPagoAnt
    {
        public String sec_deb = "";
        public String doc_deb = "";
        public decimal valor = 0;
    }

    public class WWS_DB_01
    {
//-----------------------------------------------------
        public List<E_PagoAutoDeb> busca_deb_pendiente( E_VGlobales ii_EVGlobales,
                                                        String ii_usuario,
                                                        String ii_Cliente,
                                                        String ii_sec_cre,
                                                        String ii_doc_cre,
                                                        DateTime ii_Fecha,
                                                        decimal ii_Valor,
                                                        String ii_Moneda,
                                                        ref List<E_DebPagoAnt> rr_LDebPagoAnt,
                                                        ref decimal rr_Valor_Falto, 
                                                        ref String rr_MyMsg)
        {
            rr_MyMsg = "";
            // Starts with the full payment; each allocated debit subtracts from it.
            rr_Valor_Falto = ii_Valor;
            //-------------------------
            WWS_DB l_DB = new WWS_DB();
            Lib_19N lib = new Lib_19N();

            //----------------------------------------
            E_VGlobales l_EVGlobales = l_DB.LLena_EVGlobales();
            // Only currencies in this list get a rate below; a debit or payment currency missing
            // from it fails the dictionary lookups later.
            List<String> l_Monedas = l_DB.Lee_Monedas(ii_EVGlobales,ref rr_MyMsg);
            Dictionary<String, decimal> l_Dic_Tasa = new Dictionary<String, decimal>();
            //---------------------------------------------
            List<E_PagoAutoDeb> l_LPagoAutoDeb = new List<E_PagoAutoDeb>();
            E_PagoAutoDeb l_EPagoAutoDeb = new E_PagoAutoDeb();

            String LMoneda = "";
            decimal Tasa = 0;
            bool f_data2 = false;
            Int32 KK = 0;
            String In_com_fis = "", l_dato1;
            //----------------------------------------------------------------
            DateTime In_mov_deb_01 = ii_Fecha;
            //----------------------------------------------------------------
            DateTime In_deb_fecha = new DateTime(1900, 1, 1);
            Int32 In_dias_vence = 0;
            Int32 la_edad = 0;
            DateTime LL_fecha_ven = new DateTime(1900, 1, 1);
            Int32 In_DiasVencidos = 0;
            String LT = "", l_mone = "", LSecDeb = "";
            DateTime ld_fecha_vence = new DateTime(1900, 1, 1);
            DateTime ld_fecha_tasa = new DateTime(1900, 1, 1);
            decimal ld_tasa_vence = 0;
            DateTime ld_fecha_tasa_act = new DateTime(1900, 1, 1);
            decimal ld_tasa_act = 0;
            String LMoneda_Vence = "";
            decimal vtasa = 0, xTasa = 0, Tasa_Act = 0;
            decimal Factor;
            //----------------------------------------------------------------
            decimal xValor=0;
            String l_DF = "";
            decimal l_DesPorc = 0;
            decimal l_DesValo = 0;
            decimal MiVDescu = 0;
            decimal l_Valor_Base = 0;
            decimal l_Abonos_Base = 0;
            decimal xAbonos = 0;
            decimal MiAbonos = 0;
            decimal xBalanceAnt = 0;
            decimal MiBalanceAnt=0;
            decimal l_abonar = 0;
            decimal l_saldo = 0;
            decimal l_BalAnte = 0;
            decimal l_ValorMI = 0;
            decimal l_vd = 0;
            decimal l_vd_real = 0;
            decimal l_tasa_vence = 0;

            //--------------------------------------------------
            //busca cliente
            E_reg2005 l_reg2005 = l_DB.Lee_Cliente(ii_EVGlobales, ii_Cliente, ref rr_MyMsg);
            // Lee_Cliente signals "not found" with an empty cliente_2005 rather than null.
            if (l_reg2005.cliente_2005=="")
            {
                rr_MyMsg = "No Encontro Cliente";
                return l_LPagoAutoDeb;
            }
            //------------------------------------------
            //Cuando usuario tiene fir convinada a las facturas
            bool l_es_fir_con = l_DB.clave_ready_Esp(ii_usuario, "A-UASBACC", "o", ref rr_MyMsg);

            //Cuando usuario tiene perfil de gerente de vta
            bool l_gs = l_DB.clave_ready_Esp(ii_usuario, "A-UASGS", "o", ref rr_MyMsg);

            //---------------------------------
            //Filtro de Fir Con
            string l_filtro_con = "";
            // When the user holds this key, only debits linked in reg0199 to the paying credit's
            // sequence are considered.
            if (l_es_fir_con==true)
            {
                l_filtro_con = " inner join reg0199 with(nolock) on  compania_0199 = compania_2007 and" +
                                                                  "  sec_deb_0199 = sec_deb_2007 and" +
                                                                  "  sec_cre_0199 = '" + sql_texto(ii_sec_cre) + "'";
            }
            //---------------------------------
            l_dato1 = "";
            // An empty payment currency falls back to the local currency, and only debits in that
            // currency are selected.
            ii_Moneda = ii_Moneda.ToString().Trim();
            if (ii_Moneda=="") ii_Moneda = l_EVGlobales.MonedaL;
            l_dato1 = " and moneda_2007 = '" + sql_texto(ii_Moneda) + "'";

            //Filtro de Security for User
            string l_fil_sec = "";
            // With this key, debits are limited to sequences in group 'CA-PRA' whose group status
            // is 'A'.
            if (l_gs==true)
            {
                l_fil_sec = " and sec_deb_2007 in (select secuencia_0015a " +
                                                           " from reg0015a with(nolock) " +
                                                           " inner join reg0015 with(nolock) on  compania_0015 = compania_0015a and" +
                                                                                             "  grupo_sec_0015 = grupo_sec_0015a " +
                                                              
                                                          "  where compania_0015a = '"+sql_texto(l_EVGlobales.Compania)+"' and" +
                                                          "  grupo_sec_0015a = 'CA-PRA' and" +
                                                          "  statu_0015 = 'A') ";
            }

            // Clears messages left by the permission checks, so later messages come only from the
            // rate reads and query.
            rr_MyMsg = "";
            // Rates are read once per currency for the payment date. A zero rate becomes 1 so
            // Factor never divides by zero, and Add expects each currency only once.
            foreach (String X in l_Monedas)
            {
                xTasa = l_DB.Lee_Tasa_Actual_esp(ii_EVGlobales, X, l_EVGlobales.MonedaL, ii_Fecha, "s", ref rr_MyMsg);
                if (xTasa == 0) xTasa = 1;
                l_Dic_Tasa.Add(X, xTasa);
            }

            //----------------------------------------
            String QQ = 
                " select 'N' as TD, sec_deb_2007, doc_deb_2007, fecha_2007, tipo_doc_2007, vendedor_2007, " +
                "  dia_vence_2007, valor_2007, moneda_2007, tasa_2007, com_fis_2007," +
                "  '' as descu_articulo, abono_V2007, 0.00 as p_descu, 0.00 as v_descu, " +
                "  descr_0005, descr_0013 " +

                " from reg2007 with(nolock) " +
                " inner join reg_V2007 with(nolock) on  compania_V2007 = compania_2007 and " +
                "  sec_deb_V2007 = sec_deb_2007 and" +
                "  doc_deb_V2007 = doc_deb_2007" +
                " left join reg0005 with(nolock) on  compania_0005 = compania_2007 and" +
                "  secuencia_0005 = sec_deb_2007" +
                " left join reg0013 with(nolock) on  compania_0013 = compania_0005 and" +
                "  tipo_doc_0013 = tipo_doc_2007 " + l_filtro_con +

                " where compania_2007 = '" + sql_texto(l_EVGlobales.Compania) + "' " +
                " and  cliente_2007 = '" + sql_texto(ii_Cliente) + "' " +
                " and  statu_2007 = 'A' and " +
                "  abono_V2007 < valor_2007 " + l_dato1 + l_fil_sec +

                " order by fecha_2007, sec_deb_2007, doc_deb_2007 ";

            try
            {
                // The query text is passed twice to Traduce_Db_lee, once as each of its two query
                // arguments.
                DataTable ff = l_DB.Traduce_Db_lee(l_EVGlobales.MyDB,
                                                          l_EVGlobales.ConnectionString_01,
                                                                        QQ, QQ, ref rr_MyMsg);
                long XX = ff.Rows.Count;
                if (XX <= 0)
                {
                    rr_MyMsg = "No Encontro Dato";
                    return l_LPagoAutoDeb;
                }            
                //------------------------------
                f_data2 = false;
                foreach (DataRow row in ff.Rows)
                {
                    l_EPagoAutoDeb = new E_PagoAutoDeb();
                    f_data2 = true;
                    KK++;
                    In_com_fis = "";
                    LT = row["TD"].ToString().Trim();
                    LSecDeb = row["sec_deb_2007"].ToString().Trim();
                    // LT ends up holding the document number, which with LSecDeb keys the
                    // prior-allocation list.
                    LT = row["doc_deb_2007"].ToString().Trim();

                    LMoneda = row["moneda_2007"].ToString().ToUpper().Trim();
                    In_deb_fecha = (DateTime)row["fecha_2007"];
                    vtasa = (decimal)row["tasa_2007"];
                    // hago todo lo referente a tasa
                    l_mone = "";
                    // The result goes into l_mone, which the rest of this method does not read.
                    l_mone = l_DB.Busca_Work_Monedas_Esp(ii_Moneda, LMoneda, l_EVGlobales.MonedaL, ref rr_MyMsg);

                    ld_fecha_vence = new DateTime(1900, 1, 1);
                    ld_fecha_tasa = new DateTime(1900, 1, 1);
                    ld_tasa_vence = 0;
                    //------------------------
                    //Aqui Busca en Reg1061                   
                    E_reg1061_esp l_reg1061;
                    // A prior-rate record dated before the debit date replaces the debit's stored
                    // rate. One dated on or after the debit date is ignored, and its date is reset
                    // to the 1900 sentinel.
                    l_reg1061 = l_DB.lee_reg1061_TasaAnte(ii_EVGlobales,
                                                      LSecDeb, LT, ref rr_MyMsg);
                    if (l_reg1061.moneda_1061 != "")
                    {
                        ld_fecha_vence = l_reg1061.fecha_1061;
                        ld_tasa_vence = l_reg1061.tasa_1061;
                        int d1 = System.DateTime.Compare(ld_fecha_vence, In_deb_fecha);
                        // < 0 si ld_fecha_vence es menor que In_deb_fecha
                        if (d1 < 0) vtasa = ld_tasa_vence; else ld_fecha_vence = new DateTime(1900, 1, 1);
                    }
                    //----------------------------------------------------
                    //Aqui busca tasa actual
                    E_reg0026_esp l_reg0026;
                    ld_fecha_tasa_act = new DateTime(1900, 1, 1);
                    ld_tasa_act = 0;
                    l_reg0026 = l_DB.lee_Tasa_Actual_ReVaMoneda(ii_EVGlobales,
                                                                    LMoneda,
                                                                    ii_Fecha, "c", ref rr_MyMsg);
                    // A rate found for the payment date overrides vtasa only if it is dated
                    // earlier than the comparison date. That date is the prior-rate date when one
                    // applied, otherwise the debit date.
                    if (l_reg0026.fecha_0026.Year != 1900)
                    {
                        ld_fecha_tasa_act = l_reg0026.fecha_0026;
                        ld_tasa_act = l_reg0026.tasa_0026;
                        if (ld_fecha_vence.Year != 1900)
                        {
                            int d2 = System.DateTime.Compare(ld_fecha_tasa_act, ld_fecha_vence);
                            if (d2 < 0) vtasa = ld_tasa_act;
                        } else
                        {
                            int dd2 = System.DateTime.Compare(ld_fecha_tasa_act, In_deb_fecha);
                            if (dd2 < 0) vtasa = ld_tasa_act;
                        }
                    }
                    //---------------------------------
                    Tasa_Act = l_Dic_Tasa[LMoneda];
                    // Factor converts a debit's currency to the payment currency, using the
                    // rates read for ii_Fecha. Example: Tasa_Act 58.50 and a payment currency
                    // rate of 1 give Factor 58.50, so 100.00 becomes 5850.00.
                    Factor = Tasa_Act / l_Dic_Tasa[ii_Moneda.ToUpper()];
                    //-------------------------------------
                    // Info que sirve para luego
                    In_dias_vence = Int32.Parse(row["dia_vence_2007"].ToString());
                    // Age and overdue days are both measured to the payment date (In_mov_deb_01).
                    // For example, a debit with 30 days to due gets LL_fecha_ven 30 days after its
                    // date.
                    la_edad = Int32.Parse(lib.Dif_En_Fecha(In_deb_fecha, In_mov_deb_01, "D").ToString());
                    //---------------------------
                    LL_fecha_ven = In_deb_fecha.AddDays(In_dias_vence);
                    In_DiasVencidos = Int32.Parse(lib.Dif_En_Fecha(LL_fecha_ven, In_mov_deb_01, "D").ToString());
                    //-----------------------------
                    // descuento
                    l_DF = row["descu_articulo"].ToString().Trim();
                    l_DesPorc = (decimal)row["p_descu"];
                    l_DesValo = (decimal)row["v_descu"];
                    //-----------------------------
                    //Multiplico el valor del documento por su conversion a moneda de trabajo
                    // defino el factor de conversion
                    MiVDescu = lib.Multiplica_Factor(l_DesValo, Factor, "*", 2);
                    if (MiVDescu != 0 && Factor !=1)
                    {
                        decimal Yvd = 0;
                        Yvd = lib.crea_decimal(xValor / Factor, 2);
                        MiVDescu = lib.Multiplica_Factor(l_DesValo, Factor, "*", 2);
                        MiVDescu = lib.crea_decimal(MiVDescu, 2);
                    }
                    // multiplico el balance bruto
                    //--------------------------
                    // paso a recalcular balance de debito ----------------------------
                    l_DesPorc = (decimal)row["p_descu"];
                    l_DesValo = (decimal)row["v_descu"];
                    // Debit value and its recorded payments are converted with the same Factor and
                    // rounded to 2 decimals. For example, 100.00 and 40.00 at Factor 2 give 200.00
                    // and 80.00.
                    l_Valor_Base = (decimal)row["valor_2007"];
                    l_ValorMI = lib.Multiplica_Factor(l_Valor_Base, Factor, "*", 2);
                    l_Abonos_Base = 0;
                    xAbonos = (decimal)row["abono_V2007"];
                    MiAbonos = lib.Multiplica_Factor(xAbonos, Factor, "*", 2);
                    l_BalAnte = 0;
                    xBalanceAnt = (decimal)row["abono_V2007"];
                    
                    // Amount already allocated to this debit in earlier calls, looked up by
                    // trimmed upper-cased sequence and document; 0 if none.
                    l_abonar = busca_DebPagoAnt(LSecDeb, LT, rr_LDebPagoAnt);

                    MiAbonos = MiAbonos + l_abonar;
                    MiBalanceAnt = xBalanceAnt + l_abonar;
                    
                    l_vd = 0;
                    l_vd_real = 0;
                    l_tasa_vence = 0;
                    // The balance still open in payment currency. Continuing the example with a
                    // prior allocation of 20.00: 200.00 - (80.00 + 20.00) = 100.00.
                    l_saldo = l_ValorMI - MiAbonos;
                    decimal l_saldo_MI = l_Valor_Base - MiBalanceAnt;
                    // Pays the smaller of what remains and the open balance. For example, with
                    // 1000 to spend, a debit at 600 takes 600 (400 left, Balance_Act 0), and the
                    // next at 700 takes 400 (0 left, Balance_Act 300).
                    if (rr_Valor_Falto >0 && l_saldo > 0)
                        {
                            if (rr_Valor_Falto>l_saldo) l_abonar = l_saldo;
                                else l_abonar = rr_Valor_Falto;
                        
                        rr_Valor_Falto = rr_Valor_Falto - l_abonar;
                        decimal l_bal_act = l_saldo - l_abonar;
                        
                        if (l_abonar>0)
                        {
                          l_EPagoAutoDeb = new E_PagoAutoDeb();
                            l_EPagoAutoDeb.NL = 0;
                            l_EPagoAutoDeb.sec_cre_2009 = ii_sec_cre;
                            l_EPagoAutoDeb.doc_cre_2009 = ii_doc_cre;
                            l_EPagoAutoDeb.fecha_2009 = ii_Fecha;
                            // Each line carries the whole payment amount, not just this debit's
                            // share.
                            l_EPagoAutoDeb.valor_2009 = ii_Valor;
                            l_EPagoAutoDeb.sec_deb_2007 = row["sec_deb_2007"].ToString().Trim();
                            l_EPagoAutoDeb.doc_deb_2007 = row["doc_deb_2007"].ToString().Trim();
                            l_EPagoAutoDeb.fecha_2007 = In_deb_fecha;

                            l_EPagoAutoDeb.Edad = la_edad;
                            l_EPagoAutoDeb.DVence = In_dias_vence;
                            l_EPagoAutoDeb.DVencido = In_DiasVencidos;
                            l_EPagoAutoDeb.BalanceAnte = l_ValorMI - MiAbonos;
                            l_EPagoAutoDeb.DF = l_DF;
                            l_EPagoAutoDeb.PDescuento = 0;
                            l_EPagoAutoDeb.VDescuento = 0;

                            l_EPagoAutoDeb.Abono = l_abonar;
                            l_EPagoAutoDeb.Balance_Act = l_bal_act;
                            l_EPagoAutoDeb.Abono_d = l_abonar;
                            l_EPagoAutoDeb.tipo_doc_2007 = row["tipo_doc_2007"].ToString().Trim();
                            l_EPagoAutoDeb.vendedor_2007 = row["vendedor_2007"].ToString().Trim();
                            l_EPagoAutoDeb.valor_2007 = l_ValorMI;
                            l_EPagoAutoDeb.moneda_2007 = row["moneda_2007"].ToString().Trim();
                            l_EPagoAutoDeb.tasa_2007 = vtasa;
                            l_EPagoAutoDeb.tasa_act = Tasa_Act;
                            l_EPagoAutoDeb.valor_MI_2007 = l_saldo_MI;
                            l_EPagoAutoDeb.tasa_factor = Factor;
                            //-------------------------
                            l_LPagoAutoDeb.Add(l_EPagoAutoDeb);

                            //actualiza total abonado por debito en lste enviada
                            rr_LDebPagoAnt = mod_DebPagoAnt(LSecDeb, LT, l_abonar, rr_LDebPagoAnt);
                            // Stops reading debits once the payment is fully spent; when it is
                            // not, rr_Valor_Falto keeps the leftover.
                            if (rr_Valor_Falto==0) {break;}
                        }
                    }
                    //--------------------------
                }
            } catch (Exception err) { rr_MyMsg = "No Pudo Abonar Los Debitos "; };
            return l_LPagoAutoDeb;
        }
        //-----------------------------------------------------
        private static String sql_texto(String ii_texto)
        {
            return (ii_texto ?? "").Replace("'", "''");
        }
        //-----------------------------------------------------
        private decimal busca_DebPagoAnt(String ii_sec_deb, 
                                         String ii_doc_deb,
                                         List<E_DebPagoAnt> ii_LDebPagoAnt)
        {
            ii_sec_deb = ii_sec_deb.Trim().ToUpper();
            ii_doc_deb = ii_doc_deb.Trim().ToUpper();
            foreach (E_DebPagoAnt dd in ii_LDebPagoAnt)
            {
                if (dd.sec_deb == ii_sec_deb && dd.doc_deb == ii_doc_deb) return dd.valor;
            }
            return 0;
        }
        //--------------------------
        private List<E_DebPagoAnt> mod_DebPagoAnt(String ii_sec_deb, 
                                         String ii_doc_deb,
                                         decimal ii_valor,
                                         List<E_DebPagoAnt> ii_LDebPagoAnt)
        {
            ii_sec_deb = ii_sec_deb.Trim().ToUpper();
            ii_doc_deb = ii_doc_deb.Trim().ToUpper();
            if (ii_valor <= 0) return ii_LDebPagoAnt;

            // ToArray copies references to the same E_DebPagoAnt objects, so adding to an existing
            // entry also changes it in the caller's original list.
            E_DebPagoAnt[] Suml = ii_LDebPagoAnt.ToArray();
            //------------------------

            List<E_DebPagoAnt> l_LDebPagoAnt = new List<E_DebPagoAnt>();
            E_DebPagoAnt l_EDebPagoAnt ;
            for (int i = 0; i < Suml.Length; i++)
            {
                // An existing entry accumulates, e.g. 200 plus 50 becomes 250; otherwise a new
                // entry with the normalized keys is appended at the end.
                if (Suml[i].sec_deb == ii_sec_deb && Suml[i].doc_deb == ii_doc_deb)
                {
                    Suml[i].valor = Suml[i].valor + ii_valor;
                    l_LDebPagoAnt = new List<E_DebPagoAnt>(Suml);
                    return l_LDebPagoAnt;
                }
            }
            l_LDebPagoAnt = new List<E_DebPagoAnt>(Suml);
            l_EDebPagoAnt = new E_DebPagoAnt();
            l_EDebPagoAnt.sec_deb = ii_sec_deb;
            l_EDebPagoAnt.doc_deb = ii_doc_deb;
            l_EDebPagoAnt.valor = ii_valor;
            l_LDebPagoAnt.Add(l_EDebPagoAnt);
            return l_LDebPagoAnt;
        }
        //-----------------------------------------------------
        public Dictionary<String, String> Llena_Dic_De_com_fis(E_VGlobales ii_EVGlobales, ref String rr_MyMsg)
        {
            Dictionary<String, String> l_Dic_Com_Fis = new Dictionary<string, string>();
            //-----------------------------------------
            try
            {
                DataTable DT01 = new DataTable("DT01");
                // The using block closes the connection on every return path inside it.
                using (OleDbConnection conn = new OleDbConnection(ii_EVGlobales.ConnectionString_01))
                { conn.Open();
                    string CC1 = "select secuencia_0131a, com_fis_0131a " +
                                 " from reg0131a  with(nolock) " +
                                 " where compania_0131a = ?";
                    string qq1 = CC1;

                    OleDbCommand cmd = conn.CreateCommand();
                    cmd.CommandText = qq1;
                    // OleDb binds parameters by position to the "?" placeholder, so the name given
                    // here does not matter; a null company is sent as an empty string.
                    cmd.Parameters.AddWithValue("@compania", ii_EVGlobales.Compania ?? "");
                    OleDbDataAdapter da = new OleDbDataAdapter();
                    da.SelectCommand = cmd;

                    da.Fill(DT01);
                    long l_num_reg = DT01.Rows.Count;
                    // No rows returns an empty dictionary, not null.
                    if (l_num_reg <= 0) return l_Dic_Com_Fis;

                    //asocio valor de factor desde la BD se podria hacer con lineq
                    for (int i = 0; i < l_num_reg; i++)
                    {
                        String l_SecuMoneda = DT01.Rows[i]["secuencia_0131a"].ToString().Trim().ToUpper();
                        String lTasaFactor = DT01.Rows[i]["com_fis_0131a"].ToString().Trim().ToUpper();
                        l_Dic_Com_Fis[l_SecuMoneda] = lTasaFactor;
                    }
                    return l_Dic_Com_Fis;
                }
            }
            catch (Exception err)
            {
                rr_MyMsg = err.Message;
            }
            //-----------------------------------------------------
            return l_Dic_Com_Fis; ;
        }
    }
}
