/*
 * Drives command "01" uploads of orders (PED), quotes (COT), receipts (RI) and cash-ups (CDV) for
 * salesperson '11', then inspects both databases. Send serializes an entity and adds the routing
 * fields, so the body carries the lists plus cmd, tipo, compania and vendedor. Seed loads the main
 * database and, separately, the staging database passed as Db.Staging. The staging tables
 * ORDR/RDR1, OQUT/QUT1, ORCT/RCT2/RCT3, CashBalance and DB_RUN are read from staging. A document
 * counts as done when its audito column is "X", and the tests also check what a resend or a failed
 * staging leaves behind.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSV001.Tests
{
    /// <summary>
    /// cmd "01" uploads that store the document, then stage salesperson '11''s pending documents.
    /// </summary>
    public class UploadStagingTests
    {
        /// <summary>
        /// A fixed timestamp means two calls to Pedido() or Cotizacion() build identical documents,
        /// which the resend checks depend on.
        /// </summary>
        static readonly DateTime Fecha = new DateTime(2024, 5, 31, 10, 0, 0);

        static string Send(string tipo, object body)
        {
            // FromObject accepts an entity or an anonymous object. The four assignments then add
            // or overwrite the routing fields, and Formatting.None keeps the frame on one line.
            JObject j = JObject.FromObject(body);
            j["cmd"] = "01"; j["tipo"] = tipo; j["compania"] = "CA01"; j["vendedor"] = "11";
            return new WSVP().EnviarDoc("@" + j.ToString(Formatting.None) + "%");
        }

        static void Seed()
        {
            Db.Seed("stg_main.sql");
            Db.Seed("stg_staging.sql", Db.Staging);
        }

        /// <summary>
        /// With no arguments, L&lt;T&gt;() gives an empty list, used for the child lists a document
        /// sends without rows.
        /// </summary>
        static List<T> L<T>(params T[] items) => new List<T>(items);

        /// <summary>
        /// Converts whatever the scalar query returns to long, so counts compare against 1L, 6L and
        /// so on. Passing Db.Staging queries the staging database.
        /// </summary>
        static long Count(string sql, string db = null) => Convert.ToInt64(Db.Scalar(sql, db));

        static E_Pedido Pedido() => new E_Pedido
        {
            Lreg3203 = L(new E_reg3203 { compania_3203 = "CA01", sec_ped_3203 = "P11", doc_ped_3203 = "110001", fecha_3203 = Fecha, cliente_3203 = "C11", vendedor_3203 = "11", descuento_3203 = 10, impuesto_3203 = 36, valor_3203 = 226, cant_art_3203 = 3, fecha_mod_3203 = Fecha }),
            Lreg3203h = L(new E_reg3203h { compania_3203h = "CA01", sec_ped_3203h = "P11", doc_ped_3203h = "110001", n_linea_3203h = 1, comenta_3203h = "Entregar temprano" }),
            Lreg3203a = L(new E_reg3203a { compania_3203a = "CA01", sec_ped_3203a = "P11", doc_ped_3203a = "110001", n_linea_3203a = 1, articulo_3203a = "A11-1", almacen_3203a = "B01", t_unidad_l_3203a = "UND", cant_art_l_3203a = 2, precio_bl_3203a = 50, importe_3203a = 100 },
                          new E_reg3203a { compania_3203a = "CA01", sec_ped_3203a = "P11", doc_ped_3203a = "110001", n_linea_3203a = 2, articulo_3203a = "A11-2", almacen_3203a = "A03", t_unidad_l_3203a = "CAJ", cant_art_l_3203a = 1, precio_bl_3203a = 100, importe_3203a = 100 }),
            Lreg3203b = L(new E_reg3203b { compania_3203b = "CA01", sec_ped_3203b = "P11", doc_ped_3203b = "110001", n_linea_3203b = 1, impuesto_3203b = "ITBIS", tasa_3203b = 18, valor_3203b = 18 },
                          new E_reg3203b { compania_3203b = "CA01", sec_ped_3203b = "P11", doc_ped_3203b = "110001", n_linea_3203b = 2, impuesto_3203b = "EXE", tasa_3203b = 0, valor_3203b = 0 }),
            Lreg3203c = L(new E_reg3203c { compania_3203c = "CA01", sec_ped_3203c = "P11", doc_ped_3203c = "110001", n_linea_3203c = 1, descuento_p_3203c = 10, descuento_v_3203c = 10 }),
            Lreg3203g = L<E_reg3203g>(), Lreg3203k = L<E_reg3203k>(), Lreg3203kc = L<E_reg3203kc>(),
            Lreg3203p = L<E_reg3203p>(), Lreg3203ss = L<E_reg3203ss>(),
            Lreg3204x = L(new E_reg3204x { compania_3204x = "CA01", sec_ped_3204x = "P11", doc_ped_3204x = "110001", firma_3204x = new byte[] { 0x89, 0x00, 0x5C, 0x27, 0xFF } })
        };

        [Fact]
        public void An_order_is_stored_staged_under_its_sequence_number_and_marked_done_and_a_resend_adds_nothing()
        {
            Seed();
            Assert.Contains("\"respuesta\":\"00\"", Send("PED", Pedido()));
            Assert.Equal("X", Db.Scalar("select audito_3203 from reg3203 where sec_ped_3203 = 'P11' and doc_ped_3203 = '110001'"));
            // Two article lines, two tax lines, one discount line and one comment line make the
            // expected 6 child rows.
            Assert.Equal(6L, Count("select (select count(*) from reg3203a where sec_ped_3203a = 'P11') + (select count(*) from reg3203b where sec_ped_3203b = 'P11') + (select count(*) from reg3203c where sec_ped_3203c = 'P11') + (select count(*) from reg3203h where sec_ped_3203h = 'P11')"));
            // Newtonsoft sends the byte[] as base64, and hex() of the stored column must equal the
            // five bytes sent, so the signature survives the round trip unchanged.
            Assert.Equal("89005C27FF", Db.Scalar("select hex(firma_3204x) from reg3204x where sec_ped_3204x = 'P11'"));
            // Rows at DocEntry 501 and above are the ones this upload staged; exactly one order
            // header appears, numbered 501.
            var h = Db.Query("select * from ORDR where DocEntry >= 501", Db.Staging);
            Assert.Single(h.Rows);
            Assert.Equal(501, h.Rows[0]["DocEntry"]);
            // The header takes DocNum from the document number, Comments from the comment row,
            // U_Tipo_NCF from the first line's warehouse B01 and DocTotal from valor 226.
            // CardName, Series and companyDB are not in the upload and come from the seeded data.
            Assert.Equal("110001|C11|Cliente Once|5|11|Stgo|Entregar temprano|B01|226.000000", string.Join("|", h.Rows[0]["DocNum"], h.Rows[0]["CardCode"], h.Rows[0]["CardName"], h.Rows[0]["Series"], h.Rows[0]["SlpCode"], h.Rows[0]["companyDB"], h.Rows[0]["Comments"], h.Rows[0]["U_Tipo_NCF"], h.Rows[0]["DocTotal"]));
            var d = Db.Query("select concat_ws('|', LineNum, ItemCode, Dscription, Quantity, DiscPrcnt, TaxCode, companyDB, UomCode) as l from RDR1 where DocEntry = 501 order by LineNum", Db.Staging);
            Assert.Equal(new[] { "1|A11-1|Articulo uno|2.000000|10.000000|ITBIS|S.D.|UND", "2|A11-2|Articulo dos|1.000000|0.000000|EXE|NAPADR|CAJ" }, new[] { d.Rows[0]["l"], d.Rows[1]["l"] });
            // One DB_RUN row records the staged entry 501 with ObjType 17 and salesperson '11'.
            Assert.Equal("110001|17|Stgo|11", Db.Scalar("select concat_ws('|', DocNum, ObjType, companyDB, Vendedor) from DB_RUN where DocEntry = 501 and Vendedor = '11'", Db.Staging));

            // The resend's reply is not checked. What matters is that every count stays at one
            // copy: header, lines, staging header and DB_RUN row.
            Send("PED", Pedido());
            Assert.Equal(1L, Count("select count(*) from reg3203 where vendedor_3203 = '11'"));
            Assert.Equal(2L, Count("select count(*) from reg3203a where sec_ped_3203a = 'P11'"));
            Assert.Equal(1L, Count("select count(*) from ORDR where DocEntry >= 501", Db.Staging));
            Assert.Equal(1L, Count("select count(*) from DB_RUN where Vendedor = '11'", Db.Staging));
        }

        [Fact]
        public void An_order_and_a_quote_with_rows_on_several_lines_are_staged_once_with_every_line()
        {
            Seed();
            E_Pedido p = Pedido();
            p.Lreg3203h.Add(new E_reg3203h { compania_3203h = "CA01", sec_ped_3203h = "P11", doc_ped_3203h = "110001", n_linea_3203h = 2, comenta_3203h = "Caja cerrada" });
            p.Lreg3203c.Add(new E_reg3203c { compania_3203c = "CA01", sec_ped_3203c = "P11", doc_ped_3203c = "110001", n_linea_3203c = 2, descuento_p_3203c = 5, descuento_v_3203c = 5 });
            p.Lreg3203b.RemoveAt(1);
            Assert.Contains("\"respuesta\":\"00\"", Send("PED", p));
            Assert.Equal("501|Entregar temprano", Db.Scalar("select group_concat(concat_ws('|', DocEntry, Comments)) from ORDR where DocEntry >= 501", Db.Staging));
            Assert.Equal("1|ITBIS,2|", Db.Scalar("select group_concat(concat_ws('|', LineNum, TaxCode) order by LineNum) from RDR1 where DocEntry >= 501", Db.Staging));

            // Quote DocEntry values are numbered apart from orders, so this quote is also staged
            // at 501.
            E_Cotizacion c = Cotizacion();
            c.Lreg3201a.Add(new E_reg3201a { compania_3201a = "CA01", sec_cot_3201a = "Q11", doc_cot_3201a = "110002", n_linea_3201a = 2, articulo_3201a = "A11-2", almacen_3201a = "B09", t_unidad_l_3201a = "UND", cant_art_l_3201a = 1, precio_bl_3201a = 100, importe_3201a = 100 });
            c.Lreg3201c.Add(new E_reg3201c { compania_3201c = "CA01", sec_cot_3201c = "Q11", doc_cot_3201c = "110002", n_linea_3201c = 1, descuento_p_3201c = 10, descuento_v_3201c = 10 });
            c.Lreg3201c.Add(new E_reg3201c { compania_3201c = "CA01", sec_cot_3201c = "Q11", doc_cot_3201c = "110002", n_linea_3201c = 2, descuento_p_3201c = 5, descuento_v_3201c = 5 });
            Assert.Contains("\"respuesta\":\"00\"", Send("COT", c));
            Assert.Equal("501|10.000000", Db.Scalar("select group_concat(concat_ws('|', DocEntry, DiscPrcnt)) from OQUT where DocEntry >= 501", Db.Staging));
            Assert.Equal("1|ITBIS,2|", Db.Scalar("select group_concat(concat_ws('|', LineNum, TaxCode) order by LineNum) from QUT1 where DocEntry >= 501", Db.Staging));
        }

        [Fact]
        public void An_order_whose_lists_do_not_parse_answers_30_and_stores_nothing()
        {
            Seed();
            // Lreg3203 given as a string cannot bind to a list, so the upload answers "30" and no
            // reg3203 row for '11' is written.
            Assert.Contains("\"respuesta\":\"30\"", Send("PED", new { Lreg3203 = "no es una lista" }));
            Assert.Equal(0L, Count("select count(*) from reg3203 where vendedor_3203 = '11'"));
        }

        /// <summary>
        /// Quote 110002 in sequence Q11 has one line of 100 plus 18 ITBIS, giving valor 118. It has
        /// no discount, comment or other child rows.
        /// </summary>
        static E_Cotizacion Cotizacion() => new E_Cotizacion
        {
            Lreg3201 = L(new E_reg3201 { compania_3201 = "CA01", sec_cot_3201 = "Q11", doc_cot_3201 = "110002", fecha_3201 = Fecha, cliente_3201 = "C11", vendedor_3201 = "11", impuesto_3201 = 18, valor_3201 = 118, cant_art_3201 = 1, fecha_cre_3201 = Fecha, fecha_mod_3201 = Fecha }),
            Lreg3201a = L(new E_reg3201a { compania_3201a = "CA01", sec_cot_3201a = "Q11", doc_cot_3201a = "110002", n_linea_3201a = 1, articulo_3201a = "A11-1", almacen_3201a = "B09", t_unidad_l_3201a = "UND", cant_art_l_3201a = 1, precio_bl_3201a = 100, importe_3201a = 100 }),
            Lreg3201b = L(new E_reg3201b { compania_3201b = "CA01", sec_cot_3201b = "Q11", doc_cot_3201b = "110002", n_linea_3201b = 1, impuesto_3201b = "ITBIS", tasa_3201b = 18, valor_3201b = 18 }),
            Lreg3201c = L<E_reg3201c>(), Lreg3201g = L<E_reg3201g>(), Lreg3201h = L<E_reg3201h>(), Lreg3201p = L<E_reg3201p>()
        };

        [Fact]
        public void A_quote_is_stored_staged_and_marked_done_and_a_resent_quote_answers_31()
        {
            Seed();
            Assert.Contains("\"respuesta\":\"00\"", Send("COT", Cotizacion()));
            Assert.Equal("X", Db.Scalar("select audito_3201 from reg3201 where sec_cot_3201 = 'Q11'"));
            // The quote header takes Series 6 and DocTotal 118, its line takes companyDB from
            // warehouse B09, and DB_RUN records ObjType 23.
            Assert.Equal("501|110002|Cliente Once|6|11|118.000000", Db.Scalar("select concat_ws('|', DocEntry, DocNum, CardName, Series, SlpCode, DocTotal) from OQUT where DocEntry >= 501", Db.Staging));
            Assert.Equal("501|1|A11-1|Articulo uno|ITBIS|Norlatra", Db.Scalar("select concat_ws('|', DocEntry, LineNum, ItemCode, Dscription, TaxCode, companyDB) from QUT1 where DocEntry >= 501", Db.Staging));
            Assert.Equal("110002|23", Db.Scalar("select concat_ws('|', DocNum, ObjType) from DB_RUN where DocEntry = 501 and Vendedor = '11'", Db.Staging));

            // Unlike the order, a resent quote answers "31" and adds neither a line nor a staging
            // header.
            Assert.Contains("\"respuesta\":\"31\"", Send("COT", Cotizacion()));
            Assert.Equal(1L, Count("select count(*) from reg3201a where sec_cot_3201a = 'Q11'"));
            Assert.Equal(1L, Count("select count(*) from OQUT where DocEntry >= 501", Db.Staging));
        }

        [Fact]
        public void A_quote_whose_line_cannot_be_staged_is_not_marked_done()
        {
            Seed();
            Db.Exec("insert into QUT1 (DocEntry, LineNum) values (501, 1)", Db.Staging);
            Send("COT", Cotizacion());
            Assert.NotEqual("X", Db.Scalar("select audito_3201 from reg3201 where sec_cot_3201 = 'Q11'"));
            Assert.Equal(0L, Count("select count(*) from OQUT where DocEntry >= 501", Db.Staging));
        }

        [Fact]
        public void Confirming_the_returns_marks_the_salespersons_returns_done()
        {
            Seed();
            // Act_Status_Trans on WWS_DB is called directly with salesperson '11' and type "DE".
            // It returns true and sets audito_3013 to "X" on seeded return 110070.
            Assert.True(new WWS_DB().Act_Status_Trans("11", "DE"));
            Assert.Equal("X", Db.Scalar("select audito_3013 from reg3013 where doc_ent_3013 = '110070'"));
        }

        [Fact]
        public void A_receipt_paying_an_uploaded_invoice_is_stored_staged_with_its_payments_and_marked_done()
        {
            Seed();
            // A receipt of 100 pays invoice 110001 with a check of 60 (CK) and a card payment of
            // 40 (TAR).
            var ri = new E_RI
            {
                Lreg2009 = L(new E_reg2009 { compania_2009 = "CA01", cliente_2009 = "C11", sec_cre_2009 = "R11", doc_cre_2009 = "110050", fecha_2009 = Fecha, vendedor_2009 = "11", abono_2009 = 100, valor_2009 = 100 }),
                Lreg2009a = L(new E_reg2009a { compania_2009a = "CA01", sec_cre_2009a = "R11", doc_cre_2009a = "110050", sec_deb_2009a = "F11", doc_deb_2009a = "110001", abono_2009a = 100 }),
                Lreg2009k = L(new E_reg2009k { compania_2009k = "CA01", sec_cre_2009k = "R11", doc_cre_2009k = "110050", n_linea_2009k = 1, tipo_doc_2009k = "CK", doc_num_2009k = "CHK1", valor_2009k = 60, descr_2009k = "Banco X", fecha_2009k = Fecha },
                              new E_reg2009k { compania_2009k = "CA01", sec_cre_2009k = "R11", doc_cre_2009k = "110050", n_linea_2009k = 2, tipo_doc_2009k = "TAR", doc_num_2009k = "4111", valor_2009k = 40, descr_2009k = "3|12", fecha_2009k = Fecha }),
                Lreg2009h = L<E_reg2009h>(), Lreg2009b = L<E_reg2009b>(), Lreg2009c = L<E_reg2009c>(), Lreg2009kc = L<E_reg2009kc>()
            };
            Assert.Contains("\"respuesta\":\"00\"", Send("RI", ri));
            Assert.Equal("X", Db.Scalar("select audito_2009 from reg2009 where doc_cre_2009 = '110050'"));
            // ORCT uses the receipt number 110050 as DocEntry, unlike the 501 of orders and
            // quotes, and fills CollectorName for salesperson '11'.
            Assert.Equal("110050|C11|Cliente Once|7|Stgo|Vendedor Once|100.000000", Db.Scalar("select concat_ws('|', DocEntry, CardCode, CardName, Series, companyDB, CollectorName, DocTotal) from ORCT where CollectorCode = '11'", Db.Staging));
            var p = Db.Query("select concat_ws('|', DocNum, LineID, PaymentSum, PaymentType, CreditCard, CreditCardNumber, VoucherNum, Bank) as l from RCT2 where CollectorCode = '11' order by LineID", Db.Staging);
            // The check row keeps CHK1 as VoucherNum and its descr as Bank, with CreditCard 0 and
            // PaymentType 3. The card row splits descr "3|12" into CreditCard 3 and VoucherNum 12,
            // puts 4111 in CreditCardNumber and gets PaymentType 2.
            Assert.Equal(new[] { "110050|1|60.000000|3|0||CHK1|Banco X", "110050|2|40.000000|2|3|4111|12|" }, new[] { p.Rows[0]["l"], p.Rows[1]["l"] });
            // RCT3 links the receipt to invoice 110001 as DocEntry with SumApplied 100.
            Assert.Equal("110050|110001|100.000000", Db.Scalar("select concat_ws('|', DocNum, DocEntry, SumApplied) from RCT3 where CollectorCode = '11'", Db.Staging));
            // The receipt's DB_RUN row is keyed by the receipt number 110050 and carries ObjType
            // 24.
            Assert.Equal("24", Db.Scalar("select ObjType from DB_RUN where DocEntry = 110050 and Vendedor = '11'", Db.Staging));
        }

        [Fact]
        public void A_cash_up_is_stored_staged_one_row_per_payment_and_marked_done()
        {
            Seed();
            // A cash-up of 150 is made of a 100 deposit (DEP) and a 50 card payment (TAR), both
            // tied to receipt 110040.
            var cdv = new E_Cuadre_Ven
            {
                Lreg0605 = L(new E_reg0605 { compania_0605 = "CA01", sec_cob_0605 = "K11", doc_cob_0605 = "110060", fecha_0605 = Fecha, valor_0605 = 150, vendedor_0605 = "11", fecha_cre_0605 = Fecha, fecha_mod_0605 = Fecha }),
                Lreg0605a = L(new E_reg0605a { compania_0605a = "CA01", sec_cob_0605a = "K11", doc_cob_0605a = "110060", sec_cre_0605a = "R11", doc_cre_0605a = "110040", n_linea_0605a = 1, tipo_doc_0605a = "DEP", doc_num_0605a = "DEP1", valor_0605a = 100, descr_0605a = "Banco Y", fecha_0605a = Fecha },
                              new E_reg0605a { compania_0605a = "CA01", sec_cob_0605a = "K11", doc_cob_0605a = "110060", sec_cre_0605a = "R11", doc_cre_0605a = "110040", n_linea_0605a = 2, tipo_doc_0605a = "TAR", doc_num_0605a = "4111", valor_0605a = 50, descr_0605a = "3", fecha_0605a = Fecha })
            };
            Assert.Contains("\"respuesta\":\"00\"", Send("CDV", cdv));
            Assert.Equal("X", Db.Scalar("select audito_0605 from reg0605 where doc_cob_0605 = '110060'"));
            var c = Db.Query("select concat_ws('|', DocEntry, DocNum, VoucherNum, companyDB, CollectorName, CreditSum, TrsfrSum, Series, CreditCard) as l from CashBalance where DocEntry >= 501 order by DocEntry", Db.Staging);
            Assert.Equal(2, c.Rows.Count);
            // Each payment gets its own CashBalance row at consecutive entries 501 and 502, both
            // with DocNum 110060. The DEP row puts 100 in TrsfrSum with VoucherNum DEP1 and
            // CreditCard 0. The TAR row puts 50 in CreditSum, takes CreditCard 3 from its descr
            // and leaves VoucherNum empty.
            Assert.Equal("501|110060|DEP1|Stgo|Vendedor Once|0.000000|100.000000|7|0", c.Rows[0]["l"]);
            Assert.Equal("502|110060||Stgo|Vendedor Once|50.000000|0.000000|7|3", c.Rows[1]["l"]);
            // Every CashBalance row gets its own DB_RUN row with ObjType -24, two in all.
            Assert.Equal(2L, Count("select count(*) from DB_RUN where ObjType = '-24' and Vendedor = '11'", Db.Staging));
        }
    }
}
