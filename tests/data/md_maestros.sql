-- Master data of the cmd "11" reads for salesperson '41' (user 'U41') of CA01: per table two rows
-- changed inside the handshake window (fecha_ult_2003c = @ult .. now) and one before it (@out).
SET @ult = NOW() - INTERVAL 1 DAY, @in = NOW() - INTERVAL 1 HOUR, @out = NOW() - INTERVAL 2 DAY;
SET @md = 'reg2005,reg2005ze,reg2002a,reg2002b,reg2002c,reg2002d,reg2002f,reg2005p,reg2005zc,reg2005zea,reg3003,reg3001b,reg3001d,reg3001e,reg3001f,reg3001g,reg3001h,reg3003b,reg3005b,reg3005c,reg3007,reg3007a,reg3009,reg3009a,reg3009g,reg3009h,reg3009i,reg3004,reg3004a,reg3002e,reg0188,reg3017,reg3001a,reg3001i,reg2003,reg0005,reg0113,reg0013,reg0004a,reg0004b,reg0004c,reg3001c,reg0105,reg0107,reg0109,reg0131,reg0131a,reg0133,reg0133a,reg0033,reg0175,reg3097,reg3097a,reg0501,reg0502,reg0501a,reg0503,reg0503a,reg1061,reg1061a,reg0023,reg0025,reg0026,reg0000,reg0121,reg4001,reg0604,reg2020p,reg0606,reg2012p,reg2012q,reg2012r';
BEGIN NOT ATOMIC
  FOR c IN (SELECT table_name t FROM information_schema.tables WHERE table_schema = DATABASE() AND FIND_IN_SET(table_name, @md)) DO
    EXECUTE IMMEDIATE CONCAT('DELETE FROM ', c.t, ' WHERE compania_', SUBSTRING(c.t, 4), ' = ''CA01''');
  END FOR;
END;
DELETE FROM reg2003c WHERE compania_2003c = 'CA01' AND vendedor_2003c = '41';
INSERT INTO reg2003c VALUES ('CA01', '41', @ult, @ult);

-- CLI and DCV: C2 belongs to '41' through reg2005ze; codes A (C1), B (C2), C (C3).
INSERT INTO reg2005 (compania_2005, cliente_2005, vendedor_2005, zona_2005, tipo_2005, categoria_2005, grupo_2005, clasifica_2005, semana_2005, fecha_mod_2005) VALUES
  ('CA01', 'C1', '41', 'A', 'A', 'A', 'A', 'A', 'A', @in), ('CA01', 'C2', '99', 'B', 'B', 'B', 'B', 'B', 'B', @in), ('CA01', 'C3', '41', 'C', 'C', 'C', 'C', 'C', 'C', @out);
INSERT INTO reg2005ze (compania_2005ze, cliente_2005ze, vendedor_2005ze) VALUES ('CA01', 'C2', '41');
INSERT INTO reg2002a (compania_2002a, zona_2002a, fecha_mod_2002a) VALUES ('CA01', 'A', @in), ('CA01', 'B', @in), ('CA01', 'C', @out);
INSERT INTO reg2002b (compania_2002b, tipo_2002b, fecha_mod_2002b) VALUES ('CA01', 'A', @in), ('CA01', 'B', @in), ('CA01', 'C', @out);
INSERT INTO reg2002c (compania_2002c, categoria_2002c, fecha_mod_2002c) VALUES ('CA01', 'A', @in), ('CA01', 'B', @in), ('CA01', 'C', @out);
INSERT INTO reg2002d (compania_2002d, grupo_2002d, fecha_mod_2002d) VALUES ('CA01', 'A', @in), ('CA01', 'B', @in), ('CA01', 'C', @out);
INSERT INTO reg2002f (compania_2002f, clasifica_2002f, fecha_mod_2002f) VALUES ('CA01', 'A', @in), ('CA01', 'B', @in), ('CA01', 'C', @out);
-- C9 is no customer of '41'; its line 7 shares C1's week.
INSERT INTO reg2005p (compania_2005p, cliente_2005p, n_linea_2005p, semana_2005p, fecha_mod_2005p) VALUES ('CA01', 'C1', 1, 'A', @in), ('CA01', 'C1', 2, 'A', @in), ('CA01', 'C1', 3, 'A', @out), ('CA01', 'C9', 7, 'A', @in);
INSERT INTO reg2005zc (compania_2005zc, cliente_2005zc, n_linea_2005zc, fecha_mod_2005zc) VALUES ('CA01', 'C1', 1, @in), ('CA01', 'C1', 2, @in), ('CA01', 'C1', 3, @out);
INSERT INTO reg2005zea (compania_2005zea, cliente_2005zea, vendedor_2005zea, n_linea_d_2005zea) VALUES ('CA01', 'C1', '41', 1), ('CA01', 'C1', '99', 2), ('CA01', 'C3', '41', 1);

-- ART, RAR, PDV: articles of groups under ggrupo VM; article Ai uses codes 'i', A#4 has a special character.
INSERT INTO reg3003 (compania_3003, articulo_3003, tramo_3003, clasifica_3003, tipo_3003, categoria_3003, grupo_3003, fecha_mod_3003) VALUES
  ('CA01', 'A1', '1', '1', '1', '1', '1', @in), ('CA01', 'A2', '2', '2', '2', '2', '2', @in), ('CA01', 'A3', '3', '3', '3', '3', '3', @out), ('CA01', 'A#4', '1', '1', '1', '1', '1', @in);
INSERT INTO reg3001g (compania_3001g, grupo_3001g, ggrupo_3001g, fecha_mod_3001g) VALUES ('CA01', '1', 'VM', @in), ('CA01', '2', 'VM', @in), ('CA01', '3', 'VM', @out);
INSERT INTO reg3001b (compania_3001b, tramo_3001b, fecha_mod_3001b) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3001d (compania_3001d, clasifica_3001d, fecha_mod_3001d) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3001e (compania_3001e, tipo_art_3001e, fecha_mod_3001e) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3001f (compania_3001f, categoria_3001f, fecha_mod_3001f) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3001h (compania_3001h, impuesto_3001h, fecha_mod_3001h) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3003b (compania_3003b, articulo_3003b) VALUES ('CA01', 'A1'), ('CA01', 'A2'), ('CA01', 'X9');
INSERT INTO reg3005b (compania_3005b, articulo_3005b, almacen_3005b, fecha_mod_3005b) VALUES ('CA01', 'A1', 'W1', @in), ('CA01', 'A2', 'W1', @in), ('CA01', 'A3', 'W1', @out);
INSERT INTO reg3005c (compania_3005c, articulo_3005c, almacen_3005c, fecha_mod_3005c) VALUES ('CA01', 'A1', 'W1', @in), ('CA01', 'A2', 'W1', @in), ('CA01', 'A3', 'W1', @out);
INSERT INTO reg3007 (compania_3007, articulo_3007, fecha_mod_3007) VALUES ('CA01', 'A1', @in), ('CA01', 'A2', @in), ('CA01', 'A3', @out);
INSERT INTO reg3007a (compania_3007a, articulo_3007a, n_linea_3007a) VALUES ('CA01', 'A1', 1), ('CA01', 'A2', 1), ('CA01', 'X9', 1);
INSERT INTO reg3009 (compania_3009, articulo_3009, statu_3009, fecha_mod_3009) VALUES ('CA01', 'A1', 'A', @in), ('CA01', 'A2', 'A', @in), ('CA01', 'A3', 'A', @out);
INSERT INTO reg3009a (compania_3009a, articulo_3009a, n_linea_3009a, statu_3009a) VALUES ('CA01', 'A1', 1, 'A'), ('CA01', 'A2', 1, 'A'), ('CA01', 'A3', 1, 'A');
INSERT INTO reg3009g (compania_3009g, articulo_3009g, t_unidad_3009g, n_linea_3009g, fecha_mod_3009g) VALUES ('CA01', 'A1', 'U', 1, @in), ('CA01', 'A2', 'U', 1, @in), ('CA01', 'A1', 'U', 2, @out);
INSERT INTO reg3009h (compania_3009h, categoria_3009h, t_unidad_3009h, n_linea_3009h, fecha_mod_3009h) VALUES ('CA01', '1', 'U', 1, @in), ('CA01', '2', 'U', 1, @in), ('CA01', '1', 'U', 2, @out);
INSERT INTO reg3009i (compania_3009i, articulo_3009i, t_unidad_3009i, n_linea_3009i, fecha_mod_3009i) VALUES ('CA01', 'A1', 'U', 1, @in), ('CA01', 'A2', 'U', 1, @in), ('CA01', 'A1', 'U', 2, @out);
INSERT INTO reg3004 (compania_3004, articulo_3004, tipo_record_3004, fecha_3004, fecha_mod_3004) VALUES ('CA01', 'A1', 'R1', '2024-01-01', @in), ('CA01', 'A2', 'R1', '2024-01-01', @in), ('CA01', 'A3', 'R1', '2024-01-01', @out);
INSERT INTO reg3004a (compania_3004a, articulo_3004a, tipo_record_3004a, fecha_3004a, n_linea_3004a) VALUES ('CA01', 'A1', 'R1', '2024-01-01', 1), ('CA01', 'A2', 'R1', '2024-01-01', 1), ('CA01', 'A3', 'R1', '2024-01-01', 1);
INSERT INTO reg3002e (compania_3002e, tipo_record_3002e, fecha_mod_3002e) VALUES ('CA01', 'R1', @in), ('CA01', 'R2', @in), ('CA01', 'R3', @out);

-- INV, UND, VEH, VEN; the warehouses of '41' serve ART and SEC too.
INSERT INTO reg0188 (compania_0188, vendedor_0188, almacen_0188, fecha_mod_0188) VALUES ('CA01', '41', 'W1', @in), ('CA01', '41', 'W2', @in), ('CA01', '41', 'W3', @out);
INSERT INTO reg3017 (compania_3017, sec_ent_3017, doc_ent_3017, n_linea_3017, almacen_3017, fecha_v_3017) VALUES ('CA01', 'E', '1', 1, 'W1', @in), ('CA01', 'E', '1', 2, 'W2', @in), ('CA01', 'E', '1', 3, 'W9', @in);
INSERT INTO reg3001a (compania_3001a, t_unidad_3001a, fecha_mod_3001a) VALUES ('CA01', 'U1', @in), ('CA01', 'U2', @in), ('CA01', 'U3', @out);
INSERT INTO reg3001i (compania_3001i, vehiculo_3001i, fecha_mod_3001i) VALUES ('CA01', 'V1', @in), ('CA01', 'V2', @in), ('CA01', 'V3', @out);
INSERT INTO reg2003 (compania_2003, vendedor_2003, fecha_mod_2003) VALUES ('CA01', '41', @in), ('CA01', '42', @in), ('CA01', '43', @out);

-- SEC: sequences granted to U41; sequence Si uses codes 'i' and warehouse Wi.
INSERT INTO reg0005 (compania_0005, secuencia_0005, tipo_doc_0005, almacen_0005, clasifica_0005, tipo_0005, grupo_0005, fecha_mod_0005) VALUES
  ('CA01', 'S1', '1', 'W1', '1', '1', '1', @in), ('CA01', 'S2', '2', 'W2', '2', '2', '2', @in), ('CA01', 'S3', '3', 'W3', '3', '3', '3', @out);
INSERT INTO reg0113 VALUES ('CA01', 'S1', 'U41'), ('CA01', 'S2', 'U41'), ('CA01', 'S3', 'U41');
INSERT INTO reg0013 (compania_0013, tipo_doc_0013, modulo_0013, fecha_mod_0013) VALUES ('CA01', '1', '', @in), ('CA01', '2', '', @in), ('CA01', '3', '', @out),
  ('CA01', 'P1', 'PD', @in), ('CA01', 'P2', 'PD', @in), ('CA01', 'P3', 'PD', @out);
INSERT INTO reg0004a (compania_0004a, clasifica_0004a, fecha_mod_0004a) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0004b (compania_0004b, tipo_0004b, fecha_mod_0004b) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0004c (compania_0004c, grupo_0004c, fecha_mod_0004c) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3001c (compania_3001c, almacen_3001c, fecha_mod_3001c) VALUES ('CA01', 'W1', @in), ('CA01', 'W2', @in), ('CA01', 'W3', @out);

-- RG for U41 (reg0013 'P*' above are its forms of payment).
INSERT INTO reg0105 (compania_0105, sistema_0105, usuario_0105, fecha_mod_0105) VALUES ('CA01', 'A', 'U41', @in), ('CA01', 'B', 'U41', @in), ('CA01', 'C', 'U41', @out);
INSERT INTO reg0107 (compania_0107, sistema_0107, usuario_0107, opcion_m_0107, fecha_mod_0107) VALUES ('CA01', 'A', 'U41', '1', @in), ('CA01', 'A', 'U41', '2', @in), ('CA01', 'A', 'U41', '3', @out);
INSERT INTO reg0109 (compania_0109, sistema_0109, usuario_0109, opcion_a_0109, fecha_mod_0109) VALUES ('CA01', 'A', 'U41', '1', @in), ('CA01', 'A', 'U41', '2', @in), ('CA01', 'A', 'U41', '3', @out);
INSERT INTO reg0131 (compania_0131, com_fis_0131, fecha_mod_0131) VALUES ('CA01', 'F1', @in), ('CA01', 'F2', @in), ('CA01', 'F3', @out);
INSERT INTO reg0131a (compania_0131a, com_fis_0131a, secuencia_0131a) VALUES ('CA01', 'F1', 'S'), ('CA01', 'F2', 'S'), ('CA01', 'F3', 'S');
INSERT INTO reg0133 (compania_0133, n_autoriza_0133, fecha_mod_0133) VALUES ('CA01', 'N1', @in), ('CA01', 'N2', @in), ('CA01', 'N3', @out);
INSERT INTO reg0133a (compania_0133a, n_autoriza_0133a, com_fis_0133a) VALUES ('CA01', 'N1', 'F'), ('CA01', 'N2', 'F'), ('CA01', 'N3', 'F');
INSERT INTO reg0033 (compania_0033, comentario_0033, fecha_mod_0033) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0175 (compania_0175, sec_sal_0175, fecha_mod_0175) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg3097 (compania_3097, sec_pri_3097, fecha_mod_3097) VALUES ('CA01', 'P1', @in), ('CA01', 'P2', @in), ('CA01', 'P3', @out);
INSERT INTO reg3097a (compania_3097a, sec_pri_3097a, sec_sec_3097a) VALUES ('CA01', 'P1', 'S'), ('CA01', 'P2', 'S'), ('CA01', 'P3', 'S');
INSERT INTO reg0501 (compania_0501, tipo_msg_0501, fecha_mod_0501) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0502 (compania_0502, grupo_msg_0502, fecha_mod_0502) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0501a (compania_0501a, sistema_0501a, usuario_0501a, tipo_msg_0501a, fecha_mod_0501a) VALUES ('CA01', 'A', 'U41', '1', @in), ('CA01', 'A', 'U41', '2', @in), ('CA01', 'A', 'U41', '3', @out);
-- Lee_RG reads messages changed since today's midnight.
INSERT INTO reg0503 (compania_0503, usuario_0503, fecha_0503, fecha_mod_0503) VALUES ('CA01', 'E1', @in, NOW()), ('CA01', 'E2', @in, NOW()), ('CA01', 'E3', @in, @out);
INSERT INTO reg0503a (compania_0503a, usuario_0503a, fecha_0503a) VALUES ('CA01', 'E1', @in), ('CA01', 'E2', @in), ('CA01', 'E3', @out);
INSERT INTO reg1061 (compania_1061, sec_rvm_1061, doc_rvm_1061, fecha_1061) VALUES ('CA01', 'R', '1', @in), ('CA01', 'R', '2', @in), ('CA01', 'R', '3', @out);
INSERT INTO reg1061a (compania_1061a, sec_rvm_1061a, doc_rvm_1061a) VALUES ('CA01', 'R', '1'), ('CA01', 'R', '2'), ('CA01', 'R', '9');
INSERT INTO reg0023 (compania_0023, moneda_0023, fecha_mod_0023) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0025 (compania_0025, moneda_l_0025, fecha_mod_0025) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0026 (compania_0026, moneda_l_0026, fecha_0026) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
INSERT INTO reg0000 (compania_0000, fecha_mod_0000) VALUES ('CA01', @in);
INSERT INTO reg0121 (compania_0121, proveedor_0121, fecha_mod_0121) VALUES ('CA01', 'PV1', @in), ('CA01', 'PV2', @in), ('CA01', 'PV3', @out);
INSERT INTO reg4001 (compania_4001, proveedor_4001) VALUES ('CA01', 'PV1'), ('CA01', 'PV2'), ('CA01', 'PV3');
INSERT INTO reg0604 (compania_0604, tipo_0604, fecha_mod_0604) VALUES ('CA01', '1', @in), ('CA01', '2', @in), ('CA01', '3', @out);
-- Read whatever their date, when active.
INSERT INTO reg2020p (compania_2020p, semana_2020p, statu_2020p) VALUES ('CA01', '1', 'A'), ('CA01', '2', 'A'), ('CA01', '3', 'I');
INSERT INTO reg0606 (compania_0606, codigo_0606, statu_0606) VALUES ('CA01', 1, 'A'), ('CA01', 2, 'A'), ('CA01', 3, 'I');

-- PPM: only the countries US and RD.
INSERT INTO reg2012p (compania_2012p, pais_2012p) VALUES ('CA01', 'US'), ('CA01', 'RD'), ('CA01', 'MX');
INSERT INTO reg2012q (compania_2012q, pais_2012q, provincia_2012q) VALUES ('CA01', 'US', '1'), ('CA01', 'RD', '1'), ('CA01', 'MX', '1');
INSERT INTO reg2012r (compania_2012r, pais_2012r, provincia_2012r, municipio_2012r) VALUES ('CA01', 'US', '1', '1'), ('CA01', 'RD', '1', '1'), ('CA01', 'MX', '1', '1');

-- The columns left out above get plain values (the reads cast them and reject NULL).
SET SESSION group_concat_max_len = 100000;
BEGIN NOT ATOMIC
  FOR c IN (SELECT table_name t, GROUP_CONCAT(CONCAT(column_name, ' = IFNULL(', column_name, ', ', IF(data_type IN ('int', 'decimal'), '0', IF(data_type = 'datetime', '''2000-01-01''', '''''')), ')')) s
            FROM information_schema.columns WHERE table_schema = DATABASE() AND FIND_IN_SET(table_name, @md) GROUP BY table_name) DO
    EXECUTE IMMEDIATE CONCAT('UPDATE ', c.t, ' SET ', c.s, ' WHERE compania_', SUBSTRING(c.t, 4), ' = ''CA01''');
  END FOR;
END;
