-- Salesperson 31 last synced on 2024-01-01; client RD31A is his, RD31B is salesperson 99's and shared
-- with him through reg2005ze; RD31Z is shared with him through reg2005ze only (no reg2005 row).
DELETE FROM reg2003c WHERE compania_2003c = 'CA01' AND vendedor_2003c = '31';
INSERT INTO reg2003c VALUES ('CA01', '31', '2024-01-01 00:00:00', '2024-01-01 00:00:00');
DELETE FROM reg2005 WHERE compania_2005 = 'CA01' AND cliente_2005 IN ('RD31A', 'RD31B');
INSERT INTO reg2005 (compania_2005, cliente_2005, vendedor_2005) VALUES ('CA01', 'RD31A', '31'), ('CA01', 'RD31B', '99');
DELETE FROM reg2005ze WHERE compania_2005ze = 'CA01' AND vendedor_2005ze = '31';
INSERT INTO reg2005ze VALUES ('CA01', 'RD31B', '31', '', '', '2024-01-01 00:00:00'), ('CA01', 'RD31Z', '31', '', '', '2024-01-01 00:00:00');
DELETE FROM reg0601 WHERE compania_0601 = 'CA01' AND vendedor_0601 = '31';
INSERT INTO reg0601 VALUES ('CA01', '31', '', 'A', 'X', '2024-01-01 00:00:00', '2024-05-01 08:00:00', '2024-06-01 09:30:00');
