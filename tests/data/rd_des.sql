-- Dispatches of driver 31: RD1 and RD2 active, RD3 closed; RD9 is another driver's active one.
DELETE FROM reg3207 WHERE compania_3207 = 'CA01' AND (chofer_3207 = '31' OR sec_des_3207 = 'DSR');
DELETE FROM reg3207a WHERE compania_3207a = 'CA01' AND sec_des_3207a = 'DSR';
INSERT INTO reg3207 VALUES ('CA01', 'DSR', 'RD1', '2024-06-01 10:00:00', '', '', '31', '', 'A', '', '', 4, '', '2024-06-01 10:00:00', '', '2024-06-01 10:00:00');
INSERT INTO reg3207a VALUES ('CA01', 'DSR', 'RD1', 1, 'ART1', '', 4, '');
INSERT INTO reg3207 VALUES ('CA01', 'DSR', 'RD2', '2024-06-01 10:00:00', '', '', '31', '', 'A', '', '', 4, '', '2024-06-01 10:00:00', '', '2024-06-01 10:00:00');
INSERT INTO reg3207a VALUES ('CA01', 'DSR', 'RD2', 1, 'ART1', '', 4, '');
INSERT INTO reg3207 VALUES ('CA01', 'DSR', 'RD3', '2024-06-01 10:00:00', '', '', '31', '', 'C', '', '', 4, '', '2024-06-01 10:00:00', '', '2024-06-01 10:00:00');
INSERT INTO reg3207a VALUES ('CA01', 'DSR', 'RD3', 1, 'ART1', '', 4, '');
INSERT INTO reg3207 VALUES ('CA01', 'DSR', 'RD9', '2024-06-01 10:00:00', '', '', '99', '', 'A', '', '', 4, '', '2024-06-01 10:00:00', '', '2024-06-01 10:00:00');
INSERT INTO reg3207a VALUES ('CA01', 'DSR', 'RD9', 1, 'ART1', '', 4, '');
