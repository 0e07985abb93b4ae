/*
 * Sends cmd "11" read requests for salesperson 31 of company CA01 through WSVP.EnviarDoc. The JSON
 * that comes back is checked against rows that the seed scripts in tests/data put in place. Each
 * test reseeds rd_base.sql and, where it needs documents, the script for that document type. It
 * then reads, often changes the database, and reads again. Listas, Docs and Fila pull the lists,
 * the document numbers and single rows out of a reply.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSV001.Tests
{
    /// <summary>
    /// Reads (cmd "11") of salesperson 31's documents and device data. rd_base.sql sets his session
    /// window from 2024-01-01 to the handshake's now (for CA01 the reads start at 2020-01-01).
    /// </summary>
    public class DocumentReadTests
    {
        static JObject Lee(string tipo)
        {
            // The request is JSON framed by '@' and '%', and the reply comes back in the same
            // frame. tipo is pasted into the JSON unescaped.
            string reply = new WSVP().EnviarDoc("@{\"cmd\":\"11\",\"tipo\":\"" + tipo + "\",\"compania\":\"CA01\",\"vendedor\":\"31\",\"usuario\":\"31\",\"s_data\":\"SER31\"}%");
            Assert.True(reply.StartsWith("@") && reply.EndsWith("%"), reply);
            // Drops the leading '@' and the trailing '%' before parsing.
            return JObject.Parse(reply.Substring(1, reply.Length - 2));
        }

        /// <summary>The lists of a reply, but the bank list of REC, which is not per document.</summary>
        static JProperty[] Listas(JObject r)
        {
            // Every array property counts as a list, in the order the reply gives them, so
            // Listas(r)[0] is whichever list comes first.
            return r.Properties().Where(p => p.Value.Type == JTokenType.Array && p.Name != "Lreg0602").ToArray();
        }

        /// <summary>The document number (the first doc_ field) of each row of a list.</summary>
        static string[] Docs(JToken lista)
        {
            // A row with no property starting with doc_ makes First throw. The numbers are sorted,
            // so the order in the reply does not matter.
            return lista.Select(x => (string)((JObject)x).Properties().First(p => p.Name.StartsWith("doc_")).Value).OrderBy(d => d).ToArray();
        }

        static JToken Fila(JObject r, string lista, string doc)
        {
            // Single throws unless exactly one row of the list carries that document number, so
            // these checks also require the list to have one row per document.
            return r[lista].Single(x => Docs(new JArray(x))[0] == doc);
        }

        [Theory]
        [InlineData("PED", "update reg3203 set fecha_mod_3203 = '2019-12-31' where sec_ped_3203 = 'PRD'", "02")]
        [InlineData("FAC", "update reg3023 set fecha_mod_3023 = '2019-12-31' where doc_sal_3023 like 'RD%'", "02")]
        [InlineData("REC", "update reg2009 set fecha_mod_2009 = '2019-12-31' where sec_cre_2009 = 'RRD'", "02")]
        [InlineData("DEV", "update reg3013 set fecha_mod_3013 = '2019-12-31' where sec_ent_3013 = 'DRD'", "02")]
        [InlineData("DEB", "update reg2007 set fecha_mod_2007 = '2019-12-31' where doc_deb_2007 like 'RD%'", "02")]
        [InlineData("DES", "update reg3207 set statu_3207 = 'C' where chofer_3207 = '31'", "02")]
        public void A_read_lists_exactly_the_documents_changed_in_the_window_with_their_detail_rows(string tipo, string sacarDeLaVentana, string sinDocumentos)
        {
            Db.Seed("rd_base.sql");
            Db.Seed("rd_" + tipo.ToLower() + ".sql");
            JObject r = Lee(tipo);
            Assert.Equal("00", (string)r["respuesta"]);
            // The first list must be exactly RD1 and RD2, with no third document and no repeats.
            Assert.Equal(new[] { "RD1", "RD2" }, Docs(Listas(r)[0].Value));
            // Every list, detail lists included, must hold rows and only rows of RD1 and RD2.
            Assert.All(Listas(r), l => Assert.True(Docs(l.Value).Length > 0 && Docs(l.Value).All(d => d == "RD1" || d == "RD2"), l.Name + ": " + string.Join(",", Docs(l.Value))));

            // Dating the documents 2019-12-31 puts them one day before the 2020-01-01 start of
            // CA01's reads. For DES, the driver's rows get statu 'C' instead.
            Db.Exec(sacarDeLaVentana);
            r = Lee(tipo);
            Assert.Equal(sinDocumentos, (string)r["respuesta"]);
            // Once nothing is in the window, the reply code is "02" and every list comes back
            // empty.
            Assert.All(Listas(r), l => Assert.Empty(l.Value));
        }

        [Theory]
        [InlineData("PED", "update reg3203 set cliente_3203 = 'RD31Z' where sec_ped_3203 = 'PRD' and doc_ped_3203 = 'RD2'")]
        [InlineData("FAC", "update reg3023 set cliente_3023 = 'RD31Z' where sec_sal_3023 = 'FRNS' and doc_sal_3023 = 'RD2'")]
        [InlineData("REC", "update reg2009 set cliente_2009 = 'RD31Z' where sec_cre_2009 = 'RRD' and doc_cre_2009 = 'RD2'")]
        [InlineData("DEB", "update reg2007 set cliente_2007 = 'RD31Z' where sec_deb_2007 = 'FRNS' and doc_deb_2007 = 'RD2'")]
        public void A_document_of_a_client_shared_only_through_reg2005ze_is_read(string tipo, string aRD31Z)
        {
            Db.Seed("rd_base.sql");
            Db.Seed("rd_" + tipo.ToLower() + ".sql");
            // After this update RD2 belongs to client RD31Z, and the read must still list it next
            // to RD1.
            Db.Exec(aRD31Z);
            JObject r = Lee(tipo);
            Assert.Equal("00", (string)r["respuesta"]);
            Assert.Equal(new[] { "RD1", "RD2" }, Docs(Listas(r)[0].Value));
        }

        [Fact]
        public void Orders_invoices_and_returns_come_back_as_stored()
        {
            Db.Seed("rd_base.sql");
            Db.Seed("rd_ped.sql");
            Db.Seed("rd_fac.sql");
            Db.Seed("rd_dev.sql");
            JObject ped = Lee("PED"), fac = Lee("FAC"), dev = Lee("DEV");
            // Casting the JSON values to DateTime and decimal checks that the exact stored values
            // survive the round trip.
            Assert.Equal(new DateTime(2025, 1, 15, 8, 30, 0), (DateTime)Fila(ped, "Lreg3203", "RD2")["fecha_mod_3203"]);
            Assert.Equal(150.5m, (decimal)Fila(ped, "Lreg3203", "RD2")["valor_3203"]);
            Assert.Equal("Comentario RD2", (string)Fila(ped, "Lreg3203h", "RD2")["comenta_3203h"]);
            // The signature column comes back as base64 text, which must decode to the ASCII bytes
            // of FIRMA.
            Assert.Equal("FIRMA", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String((string)Fila(ped, "Lreg3204x", "RD1")["firma_3204x"])));
            Assert.Equal(66.5m, (decimal)Fila(fac, "Lreg3023a", "RD1")["precio_vn_3023a"]);
            Assert.Equal("FIRMA", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String((string)Fila(fac, "Lreg3024x", "RD2")["firma_3024x"])));
            Assert.Equal(6.5m, (decimal)Fila(dev, "Lreg3013a", "RD1")["costo_pro_cl_3013a"]);
            Assert.Equal(7.5m, (decimal)Fila(dev, "Lreg3013a", "RD1")["costo_pro_vnl_3013a"]);
        }

        [Fact]
        public void PC_activates_the_device_once_then_refuses_it()
        {
            Db.Seed("rd_base.sql");
            // The first PC read answers "00" and writes to device row reg0601: the serial from
            // s_data, an empty activa_auto_0601, and ufecha_0601 set to the time of the read.
            Assert.Equal("00", (string)Lee("PC")["respuesta"]);
            var row = Db.Query("select * from reg0601 where compania_0601 = 'CA01' and vendedor_0601 = '31'").Rows[0];
            Assert.Equal("SER31", row["serial_0601"]);
            Assert.Equal("", row["activa_auto_0601"]);
            // Compares the database time with the test machine's clock, allowing up to five
            // minutes, so both must use the same time zone.
            Assert.True((DateTime)row["ufecha_0601"] > DateTime.Now.AddMinutes(-5));

            // The same device asking again is refused with "02".
            JObject r = Lee("PC");
            Assert.Equal("02", (string)r["respuesta"]);
            Assert.Equal("No Tiene Permiso Para Conectarse", (string)r["descr_respu"]);
        }

        [Fact]
        public void LED_returns_the_two_sync_dates_of_the_active_device_row()
        {
            Db.Seed("rd_base.sql");
            JObject r = Lee("LED");
            Assert.Equal("00", (string)r["respuesta"]);
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), (DateTime)r["Ereg0601"]["fecha_c_ant_0601"]);
            Assert.Equal(new DateTime(2024, 6, 1, 9, 30, 0), (DateTime)r["Ereg0601"]["fecha_c_ult_0601"]);

            // Once statu is 'I', the row no longer counts as active and LED answers "02".
            Db.Exec("update reg0601 set statu_0601 = 'I' where compania_0601 = 'CA01' and vendedor_0601 = '31'");
            Assert.Equal("02", (string)Lee("LED")["respuesta"]);
        }
    }
}
