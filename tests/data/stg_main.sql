-- Salesperson '11' (numeric: the staging parses it), its series and branch, a client, two articles,
-- an invoice for the receipts to pay and an earlier receipt the cash-up query joins; no documents.
DELETE FROM reg2003c WHERE compania_2003c = 'CA01' AND vendedor_2003c = '11';
DELETE FROM reg2003d WHERE compania_2003d = 'CA01' AND vendedor_2003d = '11';
INSERT INTO reg2003c VALUES ('CA01', '11', '2024-01-01 00:00:00', '2024-01-02 00:00:00');
DELETE FROM reg0113a WHERE compania_0113a = 'CA01' AND usuario_0113a = '11';
INSERT INTO reg0113a VALUES ('CA01', '11', '5', '6', '7', '8', 'Sucursal Santo Domingo');
DELETE FROM reg2003 WHERE compania_2003 = 'CA01' AND vendedor_2003 = '11';
INSERT INTO reg2003 (compania_2003, vendedor_2003, nombre_2003) VALUES ('CA01', '11', 'Vendedor Once');
DELETE FROM reg2005 WHERE cliente_2005 = 'C11';
INSERT INTO reg2005 (compania_2005, cliente_2005, nombre_2005, altitud_2005) VALUES ('CA01', 'C11', 'Cliente Once', 'B01');
DELETE FROM reg3003 WHERE articulo_3003 IN ('A11-1', 'A11-2');
INSERT INTO reg3003 (compania_3003, articulo_3003, descr_3003) VALUES ('CA01', 'A11-1', 'Articulo uno'), ('CA01', 'A11-2', 'Articulo dos');
DELETE FROM reg3023 WHERE doc_sal_3023 = '110001';
INSERT INTO reg3023 (compania_3023, sec_sal_3023, doc_sal_3023, fecha_3023, cliente_3023, vendedor_3023, valor_3023)
  VALUES ('CA01', 'F11', '110001', '2024-05-01 00:00:00', 'C11', '11', 100);
DELETE FROM reg3203 WHERE vendedor_3203 = '11';
DELETE FROM reg3203a WHERE sec_ped_3203a = 'P11';
DELETE FROM reg3203b WHERE sec_ped_3203b = 'P11';
DELETE FROM reg3203c WHERE sec_ped_3203c = 'P11';
DELETE FROM reg3203h WHERE sec_ped_3203h = 'P11';
DELETE FROM reg3204x WHERE sec_ped_3204x = 'P11';
DELETE FROM reg3201 WHERE vendedor_3201 = '11';
DELETE FROM reg3201a WHERE sec_cot_3201a = 'Q11';
DELETE FROM reg3201b WHERE sec_cot_3201b = 'Q11';
DELETE FROM reg3201c WHERE sec_cot_3201c = 'Q11';
DELETE FROM reg3201h WHERE sec_cot_3201h = 'Q11';
DELETE FROM reg2009 WHERE vendedor_2009 = '11';
DELETE FROM reg2009a WHERE sec_cre_2009a = 'R11';
DELETE FROM reg2009k WHERE sec_cre_2009k = 'R11';
INSERT INTO reg2009 (compania_2009, cliente_2009, sec_cre_2009, doc_cre_2009, fecha_2009, vendedor_2009, audito_2009, abono_2009)
  VALUES ('CA01', 'C11', 'R11', '110040', '2024-05-01 00:00:00', '11', 'X', 0);
DELETE FROM reg0605 WHERE vendedor_0605 = '11';
DELETE FROM reg0605a WHERE sec_cob_0605a = 'K11';
-- The earlier receipt 110040 pays two invoices; a return of salesperson '11' waits for confirmation.
DELETE FROM reg2009a WHERE sec_cre_2009a = 'R11' AND doc_cre_2009a = '110040';
INSERT INTO reg2009a (compania_2009a, sec_cre_2009a, doc_cre_2009a, sec_deb_2009a, doc_deb_2009a, abono_2009a)
  VALUES ('CA01', 'R11', '110040', 'F11', '110001', 60), ('CA01', 'R11', '110040', 'F11', '110002', 40);
DELETE FROM reg3013 WHERE vendedor_3013 = '11';
INSERT INTO reg3013 (compania_3013, sec_ent_3013, doc_ent_3013, vendedor_3013, audito_3013) VALUES ('CA01', 'E11', '110070', '11', '');
