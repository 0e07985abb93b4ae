-- Debits (series FRNS) of salesperson 31: RD1 and RD2 changed inside the window, RD3 in 2019;
-- RDX is inside the window but of another series, which CA01 does not read.
DELETE FROM reg2007 WHERE compania_2007 = 'CA01' AND cliente_2007 IN ('RD31A', 'RD31B', 'RD31Z');
DELETE FROM reg2007h WHERE compania_2007h = 'CA01' AND doc_deb_2007h LIKE 'RD%';
DELETE FROM reg2008 WHERE compania_2008 = 'CA01' AND doc_deb_2008 LIKE 'RD%';
INSERT INTO reg2007 (compania_2007, cliente_2007, sec_deb_2007, doc_deb_2007, fecha_2007, vendedor_2007, dia_vence_2007, valor_2007, tasa_2007, salida_2007, fecha_cre_2007, fecha_mod_2007) VALUES ('CA01', 'RD31A', 'FRNS', 'RD1', '2024-06-01 10:00:00', '31', 30, 55.5, 1, '', '2024-06-01 10:00:00', '2024-06-01 10:00:00');
INSERT INTO reg2007 (compania_2007, cliente_2007, sec_deb_2007, doc_deb_2007, fecha_2007, vendedor_2007, dia_vence_2007, valor_2007, tasa_2007, salida_2007, fecha_cre_2007, fecha_mod_2007) VALUES ('CA01', 'RD31B', 'FRNS', 'RD2', '2025-01-15 08:30:00', '31', 30, 55.5, 1, '', '2025-01-15 08:30:00', '2025-01-15 08:30:00');
INSERT INTO reg2007 (compania_2007, cliente_2007, sec_deb_2007, doc_deb_2007, fecha_2007, vendedor_2007, dia_vence_2007, valor_2007, tasa_2007, salida_2007, fecha_cre_2007, fecha_mod_2007) VALUES ('CA01', 'RD31A', 'FRNS', 'RD3', '2019-12-31 10:00:00', '31', 30, 55.5, 1, '', '2019-12-31 10:00:00', '2019-12-31 10:00:00');
INSERT INTO reg2007 (compania_2007, cliente_2007, sec_deb_2007, doc_deb_2007, fecha_2007, vendedor_2007, dia_vence_2007, valor_2007, tasa_2007, salida_2007, fecha_cre_2007, fecha_mod_2007) VALUES ('CA01', 'RD31A', 'DBX', 'RDX', '2024-06-01 10:00:00', '31', 30, 55.5, 1, '', '2024-06-01 10:00:00', '2024-06-01 10:00:00');
INSERT INTO reg2007h VALUES ('CA01', 'FRNS', 'RD1', 1, '');
INSERT INTO reg2007h VALUES ('CA01', 'FRNS', 'RD2', 1, '');
INSERT INTO reg2007h VALUES ('CA01', 'FRNS', 'RD3', 1, '');
INSERT INTO reg2008 VALUES ('CA01', 'FRNS', 'RD1', 1);
INSERT INTO reg2008 VALUES ('CA01', 'FRNS', 'RD2', 1);
INSERT INTO reg2008 VALUES ('CA01', 'FRNS', 'RD3', 1);
