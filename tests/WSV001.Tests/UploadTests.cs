using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace WSV001.Tests
{
    /// <summary>
    /// Uploads (cmd "01") of salesperson 21. Each tests/data/upl_TIPO.json holds two documents, or
    /// one with two lines, so every list its handler walks has two rows.
    /// </summary>
    public class UploadTests
    {
        static readonly Dictionary<string, string[]> Tablas = new Dictionary<string, string[]>
        {
            ["FAC"] = new[] { "reg3023", "reg3023h", "reg3023a", "reg3023b", "reg3023c", "reg3023d", "reg3023g", "reg3023i", "reg3023k", "reg3024d", "reg3024e", "reg3024f", "reg3024g", "reg3024x", "reg3024z", "reg3023ss" },
            ["DEV"] = new[] { "reg3013", "reg3013a", "reg3013j", "reg3014c", "reg3014g", "reg3014e", "reg3013h", "reg3014f", "reg3014d" },
            ["DEB"] = new[] { "reg2007", "reg2007h", "reg2008" },
            ["INV"] = new[] { "reg3017" },
            ["DES"] = new[] { "reg3207", "reg3207a", "reg3207x", "reg3207h" },
            ["EM"] = new[] { "reg3211", "reg3211a", "reg3211h", "reg3211x" },
            ["GEO"] = new[] { "reg2003x" },
            ["EF"] = new[] { "reg2005yb" },
            ["RG"] = new[] { "reg0503", "reg0503a" },
            ["VIS"] = new[] { "reg2005za", "reg2005zb" },
            ["DIC"] = new[] { "reg2005zc" },
            ["FOR"] = new[] { "reg0603", "reg0603a", "reg0603x" },
        };

        static string Send(string json)
        {
            return new WSVP().EnviarDoc("@" + json + "%");
        }

        static string Body(string tipo)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "upl_" + tipo + ".json"));
        }

        static void AssertTwoRowsEach(string tipo)
        {
            foreach (string tabla in Tablas[tipo])
                Assert.True(2L == (long)Db.Scalar("select count(*) from " + tabla + " where compania_" + tabla.Substring(3) + " = 'CA01'"), tabla + " has not exactly 2 rows");
        }

        [Theory]
        [InlineData("FAC", "select concat(fecha_3023, ' ', valor_3023, ' ', length(firma_3024x), ' ', length(foto_3024z)) from reg3023, reg3024x, reg3024z where doc_sal_3023 = '2100002' and doc_sal_3024x = doc_sal_3023 and doc_sal_3024z = doc_sal_3023", "2024-05-31 14:00:00 50.00000000 7 10")]
        [InlineData("DEV", "select concat(fecha_3013, ' ', valor_3013) from reg3013 where doc_ent_3013 = '2100002'", "2024-05-31 14:00:00 12.25000000")]
        [InlineData("DEB", "select concat(fecha_2007, ' ', valor_2007, ' ', abono_2008) from reg2007, reg2008 where doc_deb_2007 = '2100001' and doc_deb_2008 = doc_deb_2007", "2024-05-31 13:00:00 75.50000000 25.00000000")]
        [InlineData("INV", "select concat(articulo_3017, ' ', cant_art_3017, ' ', fecha_v_3017) from reg3017 where n_linea_3017 = 2", "A2 3.50000000 2025-02-28 00:00:00")]
        [InlineData("DES", "select concat(doc_sal_3207x, ' ', length(firma_3207x)) from reg3207x where doc_sal_3207x = '2100002'", "2100002 7")]
        [InlineData("EM", "select concat(doc_des_3211, ' ', length(firma_3211x)) from reg3211, reg3211x where doc_em_3211 = '2100002' and doc_em_3211x = doc_em_3211", "2100002 7")]
        [InlineData("GEO", "select concat(fecha_2003x, ' ', latitud_2003x) from reg2003x order by fecha_2003x desc limit 1", "2024-05-31 13:05:00 18.4870")]
        [InlineData("EF", "select concat(fecha_cre_2005yb, ' ', hex(foto_2005yb)) from reg2005yb where comentario_2005yb = 'Anaquel'", "2024-05-31 13:01:00 89504E47005C27220D0A")]
        [InlineData("RG", "select concat(fecha_0503, ' ', descr_0503) from reg0503 order by fecha_0503 desc limit 1", "2024-05-31 13:10:00 Ruta cerrada")]
        [InlineData("VIS", "select concat(fecha_cre_2005zb, ' ', razon_2005zb) from reg2005zb where cliente_2005zb = 'C24'", "2024-05-31 14:30:00 SIN DINERO")]
        [InlineData("DIC", "select concat(direccion_2005zc, ' ', fecha_mod_2005zc) from reg2005zc where n_linea_2005zc = 2", "Calle 2 2024-05-31 13:00:00")]
        [InlineData("FOR", "select concat(credito_sol_0603, ' ', length(foto_0603a), ' ', length(firma_0603x)) from reg0603, reg0603a, reg0603x where rnc_0603 = '102' and nombre_sol_0603a = 'Luis' and nombre_sol_0603x = 'Luis'", "2500.50000000 10 7")]
        public void An_upload_stores_every_list_of_its_document(string tipo, string sql, string guardado)
        {
            Db.Seed("upl_seed.sql");
            Assert.Contains("\"respuesta\":\"00\"", Send(Body(tipo)));
            AssertTwoRowsEach(tipo);
            Assert.Equal(guardado, Db.Scalar(sql));
        }

        /// <summary>
        /// The second time the rows are skipped as duplicates; where the handler updates instead, the
        /// column blanked in between comes back. FOR answers "31" as it stored no new header.
        /// </summary>
        [Theory]
        [InlineData("FAC", "00", null)]
        [InlineData("DEV", "00", null)]
        [InlineData("DEB", "00", "reg2008.abono_2008")]
        [InlineData("INV", "00", "reg3017.articulo_3017")]
        [InlineData("DES", "00", "reg3207a.articulo_3207a")]
        [InlineData("EM", "00", null)]
        [InlineData("GEO", "00", null)]
        [InlineData("EF", "00", null)]
        [InlineData("RG", "00", null)]
        [InlineData("VIS", "00", null)]
        [InlineData("DIC", "00", "reg2005zc.direccion_2005zc")]
        [InlineData("FOR", "31", null)]
        public void A_resent_document_skips_its_duplicates_or_updates_them(string tipo, string respuesta, string actualizada)
        {
            Db.Seed("upl_seed.sql");
            Assert.Contains("\"respuesta\":\"00\"", Send(Body(tipo)));
            string[] columna = (actualizada ?? ".").Split('.');
            if (actualizada != null)
                Db.Exec("update " + columna[0] + " set " + columna[1] + " = null");
            Assert.Contains("\"respuesta\":\"" + respuesta + "\"", Send(Body(tipo)));
            AssertTwoRowsEach(tipo);
            if (actualizada != null)
                Assert.Equal(0L, Db.Scalar("select count(*) from " + columna[0] + " where " + columna[1] + " is null"));
        }

        [Theory]
        [InlineData("FAC")] [InlineData("DEV")] [InlineData("DEB")] [InlineData("INV")] [InlineData("DES")] [InlineData("EM")]
        [InlineData("GEO")] [InlineData("EF")] [InlineData("RG")] [InlineData("VIS")] [InlineData("DIC")] [InlineData("FOR")]
        public void A_body_whose_lists_do_not_parse_answers_30_and_stores_nothing(string tipo)
        {
            Db.Seed("upl_seed.sql");
            string tabla = Tablas[tipo][0];
            Assert.Contains("\"respuesta\":\"30\"", Send("{\"cmd\":\"01\",\"tipo\":\"" + tipo + "\",\"compania\":\"CA01\",\"vendedor\":\"21\",\"L" + tabla + "\":7}"));
            Assert.Equal(0L, Db.Scalar("select count(*) from " + tabla + " where compania_" + tabla.Substring(3) + " = 'CA01'"));
        }

        /// <summary>
        /// Under a culture that writes a decimal comma the amounts still reach the database whole.
        /// </summary>
        [Theory]
        [InlineData("PED", "select concat(tasa_3203, ' ', valor_3203, ' ', cant_art_l_3203a) from reg3203, reg3203a where sec_ped_3203 = 'P21' and sec_ped_3203a = sec_ped_3203", "1.50000000 12.25000000 0.50000000")]
        [InlineData("DEV", "select concat(valor_3013) from reg3013 where doc_ent_3013 = '2100002'", "12.25000000")]
        [InlineData("FAC", "select concat(valor_3023) from reg3023 where doc_sal_3023 = '2100001'", "118.50000000")]
        [InlineData("FOR", "select concat(credito_sol_0603) from reg0603 where rnc_0603 = '102'", "2500.50000000")]
        public void Amounts_with_decimals_are_stored_whole_under_a_comma_decimal_culture(string tipo, string sql, string guardado)
        {
            Db.Seed("upl_seed.sql");
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
            try
            {
                Send(Body(tipo));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
            Assert.Equal(guardado, Db.Scalar(sql));
        }

        [Fact]
        public void An_order_whose_sync_fails_stays_stored_and_answers_01_with_the_reason()
        {
            Db.Seed("upl_seed.sql");
            string respuesta = Send(Body("PED"));
            Assert.Contains("\"respuesta\":\"01\"", respuesta);
            Assert.Contains("No Pudo Sincronizar Pedido", respuesta);
            Assert.Equal(1L, Db.Scalar("select count(*) from reg3203 where sec_ped_3203 = 'P21'"));
        }

        [Fact]
        public void UFED_moves_the_last_date_back_and_stamps_a_new_one_and_refuses_without_reg0601()
        {
            Db.Seed("upl_seed.sql");
            const string ufed = "{\"cmd\":\"01\",\"tipo\":\"UFED\",\"compania\":\"CA01\",\"vendedor\":\"21\",\"usuario\":\"21\"}";
            Assert.Contains("\"respuesta\":\"00\"", Send(ufed));
            var fila = Db.Query("select * from reg0601 where compania_0601 = 'CA01' and vendedor_0601 = '21'").Rows[0];
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), fila["fecha_c_ant_0601"]);
            Assert.True((DateTime)fila["fecha_c_ult_0601"] > DateTime.Now.AddMinutes(-5));

            Db.Exec("delete from reg0601 where compania_0601 = 'CA01' and vendedor_0601 = '21'");
            string respuesta = Send(ufed);
            Assert.Contains("\"respuesta\":\"01\"", respuesta);
            Assert.Contains("No Tiene Permiso", respuesta);
        }
    }
}
