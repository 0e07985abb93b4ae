-- Main database of the sync service (SQL Server's db_09N_CA01, here on MariaDB).
-- A table's columns are in the order of its entity's fields (E_regX), the order of the
-- positional inserts; the primary keys are the document and line keys, on which the
-- handlers' duplicate skip rests.
CREATE DATABASE IF NOT EXISTS db_09N_CA01 CHARACTER SET latin1;
USE db_09N_CA01;

-- Sync session of each salesperson: the handshake stamps fecha_temp, the close promotes it.
CREATE TABLE reg2003c (
  compania_2003c VARCHAR(19) NOT NULL,
  vendedor_2003c VARCHAR(15) NOT NULL,
  fecha_ult_2003c DATETIME NOT NULL,
  fecha_temp_2003c DATETIME NOT NULL,
  PRIMARY KEY (compania_2003c, vendedor_2003c)
);

-- Log of the handshakes.
CREATE TABLE reg2003d (
  compania_2003d VARCHAR(19),
  vendedor_2003d VARCHAR(15),
  fecha_2003d DATETIME,
  trama_2003d VARCHAR(60)
);

-- The database server's date and time.
CREATE PROCEDURE LFecha_DB() SELECT NOW();

-- Users of the account pages (stubs/MembershipProvider.cs): salted PBKDF2 hash of the password.
CREATE TABLE usuarios (
  usuario VARCHAR(256) NOT NULL PRIMARY KEY,
  email VARCHAR(256),
  sal VARCHAR(24) NOT NULL,
  clave VARCHAR(44) NOT NULL,
  fecha_cre DATETIME NOT NULL
);

CREATE TABLE reg0000 (
  compania_0000 VARCHAR(50),
  descr_a_0000 VARCHAR(50),
  descr_b_0000 VARCHAR(50),
  descr_c_0000 VARCHAR(50),
  descr_d_0000 VARCHAR(50),
  descr_e_0000 VARCHAR(50),
  rnc_0000 VARCHAR(50),
  pais_0000 VARCHAR(50),
  provincia_0000 VARCHAR(50),
  municipio_0000 VARCHAR(50),
  seccion_0000 VARCHAR(50),
  paraje_0000 VARCHAR(50),
  direccion_0000 VARCHAR(50),
  telefono_0000 VARCHAR(50),
  moneda_l_0000 VARCHAR(50),
  fecha_ini_t_0000 DATETIME,
  fecha_fin_t_0000 DATETIME,
  hora_ini_t_0000 VARCHAR(50),
  hora_fin_t_0000 VARCHAR(50),
  fecha_ini_m_0000 DATETIME,
  fecha_fin_m_0000 DATETIME,
  hora_ini_m_0000 VARCHAR(50),
  hora_fin_m_0000 VARCHAR(50),
  alm_fijo_0000 VARCHAR(50),
  separa_c_cnt_0000 VARCHAR(50),
  dia_vence_art_0000 INT,
  dia_vence_cxc_0000 INT,
  dia_vence_cxp_0000 INT,
  interes_uso_alm_0000 DECIMAL(18,8),
  interes_banco_0000 DECIMAL(18,8),
  Path_0000 VARCHAR(50),
  Path_archivo_0000 VARCHAR(50),
  fecha_format_def_0000 VARCHAR(50),
  fecha_sepa_def_0000 VARCHAR(50),
  fecha_pantalla_0000 VARCHAR(50),
  fecha_graba_0000 VARCHAR(50),
  database_driver_0000 VARCHAR(50),
  database_nombre_0000 VARCHAR(50),
  database_tipo_0000 VARCHAR(50),
  database_presupuesto_0000 VARCHAR(50),
  fax_0000 VARCHAR(50),
  email_0000 VARCHAR(50),
  url_0000 VARCHAR(50),
  dvence_imp_dev_fact_0000 INT,
  dextras_vence_fact_0000 INT,
  fecha_ult_cierre_0000 DATETIME,
  fecha_ini_pre_0000 DATETIME,
  fecha_fin_pre_0000 DATETIME,
  fecha_fin_pfiscal_0000 DATETIME,
  version_0000 VARCHAR(50),
  creado_por_0000 VARCHAR(50),
  fecha_cre_0000 DATETIME,
  modifi_por_0000 VARCHAR(50),
  fecha_mod_0000 DATETIME,
  PRIMARY KEY (compania_0000)
);

CREATE TABLE reg0004a (
  compania_0004a VARCHAR(50),
  clasifica_0004a VARCHAR(50),
  descr_0004a VARCHAR(50),
  statu_0004a VARCHAR(50),
  creado_por_0004a VARCHAR(50),
  fecha_cre_0004a DATETIME,
  modifi_por_0004a VARCHAR(50),
  fecha_mod_0004a DATETIME,
  PRIMARY KEY (compania_0004a, clasifica_0004a)
);

CREATE TABLE reg0004b (
  compania_0004b VARCHAR(50),
  tipo_0004b VARCHAR(50),
  descr_0004b VARCHAR(50),
  statu_0004b VARCHAR(50),
  creado_por_0004b VARCHAR(50),
  fecha_cre_0004b DATETIME,
  modifi_por_0004b VARCHAR(50),
  fecha_mod_0004b DATETIME,
  PRIMARY KEY (compania_0004b, tipo_0004b)
);

CREATE TABLE reg0004c (
  compania_0004c VARCHAR(50),
  grupo_0004c VARCHAR(50),
  descr_0004c VARCHAR(50),
  statu_0004c VARCHAR(50),
  por_comi_0004c DECIMAL(18,8),
  valor_comi_0004c DECIMAL(18,8),
  creado_por_0004c VARCHAR(50),
  fecha_cre_0004c DATETIME,
  modifi_por_0004c VARCHAR(50),
  fecha_mod_0004c DATETIME,
  PRIMARY KEY (compania_0004c, grupo_0004c)
);

CREATE TABLE reg0005 (
  compania_0005 VARCHAR(50),
  secuencia_0005 VARCHAR(50),
  descr_0005 VARCHAR(50),
  tipo_doc_0005 VARCHAR(50),
  almacen_0005 VARCHAR(50),
  clasifica_0005 VARCHAR(50),
  tipo_0005 VARCHAR(50),
  grupo_0005 VARCHAR(50),
  modulo_0005 VARCHAR(50),
  para_uso_de_0005 VARCHAR(50),
  t_precio_0005 VARCHAR(50),
  statu_0005 VARCHAR(50),
  fija_automa_0005 VARCHAR(50),
  apli_impuesto_0005 VARCHAR(50),
  deta_impuesto_0005 VARCHAR(50),
  contado_0005 VARCHAR(50),
  encadena_0005 VARCHAR(50),
  traspaso_0005 VARCHAR(50),
  cheque_pieza_0005 VARCHAR(50),
  cheque_sec_0005 VARCHAR(50),
  obligatorio_0005 VARCHAR(50),
  numero_0005 DECIMAL(18,8),
  formato_impre_0005 VARCHAR(50),
  titulo_reporte_0005 VARCHAR(50),
  apli_cuadre_caja_0005 VARCHAR(50),
  exije_forma_pago_0005 VARCHAR(50),
  comando_0005 VARCHAR(50),
  no_extrae_imp_precio_0005 VARCHAR(50),
  exije_rnc_o_cedula_0005 VARCHAR(50),
  num_copias_0005 INT,
  almacen_adi_0005 VARCHAR(50),
  puede_cambiar_prec_art_0005 VARCHAR(50),
  creado_por_0005 VARCHAR(50),
  fecha_cre_0005 DATETIME,
  modifi_por_0005 VARCHAR(50),
  fecha_mod_0005 DATETIME,
  PRIMARY KEY (compania_0005, secuencia_0005)
);

CREATE TABLE reg0013 (
  compania_0013 VARCHAR(50),
  tipo_doc_0013 VARCHAR(50),
  descr_0013 VARCHAR(50),
  clasifica_0013 VARCHAR(50),
  tipo_0013 VARCHAR(50),
  grupo_0013 VARCHAR(50),
  modulo_0013 VARCHAR(50),
  moneda_0013 VARCHAR(50),
  statu_0013 VARCHAR(50),
  d_o_c_0013 VARCHAR(50),
  impuesto_0013 VARCHAR(50),
  cuenta_cnt_0013 VARCHAR(50),
  d_o_c_cnt_0013 VARCHAR(50),
  apli_cuadre_caja_0013 VARCHAR(50),
  apli_comi_0013 VARCHAR(50),
  apli_punto_0013 VARCHAR(50),
  moneda_adi_0013 VARCHAR(50),
  creado_por_0013 VARCHAR(50),
  fecha_cre_0013 DATETIME,
  modifi_por_0013 VARCHAR(50),
  fecha_mod_0013 DATETIME,
  PRIMARY KEY (compania_0013, tipo_doc_0013)
);

CREATE TABLE reg0023 (
  compania_0023 VARCHAR(50),
  moneda_0023 VARCHAR(50),
  descr_0023 VARCHAR(50),
  statu_0023 VARCHAR(50),
  v_adici_venta_0023 DECIMAL(18,8),
  v_adici_compra_0023 DECIMAL(18,8),
  v_adici_liquida_0023 DECIMAL(18,8),
  v_adici_cobro_0023 DECIMAL(18,8),
  creado_por_0023 VARCHAR(50),
  fecha_cre_0023 DATETIME,
  modifi_por_0023 VARCHAR(50),
  fecha_mod_0023 DATETIME,
  PRIMARY KEY (compania_0023, moneda_0023)
);

CREATE TABLE reg0025 (
  compania_0025 VARCHAR(50),
  moneda_l_0025 VARCHAR(50),
  fecha_0025 DATETIME,
  empleado_0025 VARCHAR(50),
  moneda_i_0025 VARCHAR(50),
  tasa_0025 DECIMAL(18,8),
  creado_por_0025 VARCHAR(50),
  fecha_cre_0025 DATETIME,
  modifi_por_0025 VARCHAR(50),
  fecha_mod_0025 DATETIME
);

CREATE TABLE reg0026 (
  compania_0026 VARCHAR(50),
  moneda_l_0026 VARCHAR(50),
  fecha_0026 DATETIME,
  empleado_0026 VARCHAR(50),
  moneda_i_0026 VARCHAR(50),
  tasa_0026 DECIMAL(18,8),
  creado_por_0026 VARCHAR(50),
  fecha_cre_0026 DATETIME,
  modifi_por_0026 VARCHAR(50),
  fecha_mod_0026 DATETIME
);

CREATE TABLE reg0033 (
  compania_0033 VARCHAR(50),
  fecha_ini_0033 DATETIME,
  fecha_fin_0033 DATETIME,
  statu_0033 VARCHAR(50),
  comentario_0033 VARCHAR(50),
  moneda_0033 VARCHAR(50),
  valor_0033 DECIMAL(18,8),
  creado_por_0033 VARCHAR(50),
  fecha_cre_0033 DATETIME,
  modifi_por_0033 VARCHAR(50),
  fecha_mod_0033 DATETIME
);

CREATE TABLE reg0105 (
  compania_0105 VARCHAR(50),
  sistema_0105 VARCHAR(50),
  usuario_0105 VARCHAR(50),
  nombre_0105 VARCHAR(50),
  tipo_0105 VARCHAR(50),
  clasifica_0105 VARCHAR(50),
  grupo_0105 VARCHAR(50),
  empleado_0105 VARCHAR(50),
  statu_0105 VARCHAR(50),
  t_periodo_trab_0105 VARCHAR(50),
  fecha_ini_t_0105 DATETIME,
  fecha_fin_t_0105 DATETIME,
  hora_ini_t_0105 VARCHAR(50),
  hora_fin_t_0105 VARCHAR(50),
  fecha_ini_m_0105 DATETIME,
  fecha_fin_m_0105 DATETIME,
  hora_ini_m_0105 VARCHAR(50),
  hora_fin_m_0105 VARCHAR(50),
  password_0105 VARCHAR(50),
  t_conection_0105 VARCHAR(50),
  maquina_0105 VARCHAR(50),
  creado_por_0105 VARCHAR(50),
  fecha_cre_0105 DATETIME,
  modifi_por_0105 VARCHAR(50),
  fecha_mod_0105 DATETIME,
  PRIMARY KEY (compania_0105, sistema_0105, usuario_0105)
);

CREATE TABLE reg0107 (
  compania_0107 VARCHAR(50),
  sistema_0107 VARCHAR(50),
  usuario_0107 VARCHAR(50),
  opcion_m_0107 VARCHAR(50),
  creado_por_0107 VARCHAR(50),
  fecha_cre_0107 DATETIME,
  modifi_por_0107 VARCHAR(50),
  fecha_mod_0107 DATETIME,
  PRIMARY KEY (compania_0107, sistema_0107, usuario_0107, opcion_m_0107)
);

CREATE TABLE reg0109 (
  compania_0109 VARCHAR(50),
  sistema_0109 VARCHAR(50),
  usuario_0109 VARCHAR(50),
  opcion_a_0109 VARCHAR(50),
  creado_por_0109 VARCHAR(50),
  fecha_cre_0109 DATETIME,
  modifi_por_0109 VARCHAR(50),
  fecha_mod_0109 DATETIME,
  PRIMARY KEY (compania_0109, sistema_0109, usuario_0109, opcion_a_0109)
);

-- Sequences granted to each user (Lee_Secuencia).
CREATE TABLE reg0113 (
  compania_0113 VARCHAR(50),
  secuencia_0113 VARCHAR(50),
  usuario_0113 VARCHAR(50),
  PRIMARY KEY (compania_0113, secuencia_0113, usuario_0113)
);

-- Series of each salesperson's documents and branch (no entity class; the columns the SQL names).
CREATE TABLE reg0113a (
  compania_0113a VARCHAR(20),
  usuario_0113a VARCHAR(20),
  serie_ped_0113a VARCHAR(20),
  serie_cot_0113a VARCHAR(20),
  serie_rec_0113a VARCHAR(20),
  serie_dev_0113a VARCHAR(20),
  sucursal_0113a VARCHAR(50),
  PRIMARY KEY (compania_0113a, usuario_0113a)
);

CREATE TABLE reg0121 (
  compania_0121 VARCHAR(50),
  secuencia_dev_0121 VARCHAR(50),
  secuencia_nc_0121 VARCHAR(50),
  proveedor_0121 VARCHAR(50),
  statu_0121 VARCHAR(50),
  comentario_0121 VARCHAR(50),
  creado_por_0121 VARCHAR(50),
  fecha_cre_0121 DATETIME,
  modifi_por_0121 VARCHAR(50),
  fecha_mod_0121 DATETIME
);

CREATE TABLE reg0131 (
  compania_0131 VARCHAR(50),
  com_fis_0131 VARCHAR(50),
  descr_0131 VARCHAR(50),
  empleado_0131 VARCHAR(50),
  clasifica_0131 VARCHAR(50),
  tipo_0131 VARCHAR(50),
  categoria_0131 VARCHAR(50),
  grupo_0131 VARCHAR(50),
  statu_0131 VARCHAR(50),
  max_len_0131 INT,
  numero_0131 DECIMAL(18,8),
  creado_por_0131 VARCHAR(50),
  fecha_cre_0131 DATETIME,
  modifi_por_0131 VARCHAR(50),
  fecha_mod_0131 DATETIME,
  PRIMARY KEY (compania_0131, com_fis_0131)
);

CREATE TABLE reg0131a (
  compania_0131a VARCHAR(50),
  com_fis_0131a VARCHAR(50),
  secuencia_0131a VARCHAR(50),
  PRIMARY KEY (compania_0131a, com_fis_0131a, secuencia_0131a)
);

CREATE TABLE reg0133 (
  compania_0133 VARCHAR(50),
  n_autoriza_0133 VARCHAR(50),
  descr_0133 VARCHAR(50),
  empleado_0133 VARCHAR(50),
  fecha_0133 DATETIME,
  statu_0133 VARCHAR(50),
  creado_por_0133 VARCHAR(50),
  fecha_cre_0133 DATETIME,
  modifi_por_0133 VARCHAR(50),
  fecha_mod_0133 DATETIME,
  PRIMARY KEY (compania_0133, n_autoriza_0133)
);

CREATE TABLE reg0133a (
  compania_0133a VARCHAR(50),
  n_autoriza_0133a VARCHAR(50),
  com_fis_0133a VARCHAR(50),
  fecha_ini_0133a DATETIME,
  fecha_fin_0133a DATETIME,
  numero_min_0133a DECIMAL(18,8),
  numero_max_0133a DECIMAL(18,8),
  PRIMARY KEY (compania_0133a, n_autoriza_0133a, com_fis_0133a)
);

CREATE TABLE reg0175 (
  compania_0175 VARCHAR(50),
  sec_sal_0175 VARCHAR(50),
  sec_cas_0175 VARCHAR(50),
  statu_0175 VARCHAR(50),
  usa_por_0175 VARCHAR(50),
  re_inicia_0175 VARCHAR(50),
  re_usa_casos_0175 VARCHAR(50),
  comentario_0175 VARCHAR(50),
  creado_por_0175 VARCHAR(50),
  fecha_cre_0175 DATETIME,
  modifi_por_0175 VARCHAR(50),
  fecha_mod_0175 DATETIME
);

CREATE TABLE reg0188 (
  compania_0188 VARCHAR(50),
  vendedor_0188 VARCHAR(50),
  almacen_0188 VARCHAR(50),
  statu_0188 VARCHAR(50),
  comentario_0188 VARCHAR(50),
  creado_por_0188 VARCHAR(50),
  fecha_cre_0188 DATETIME,
  modifi_por_0188 VARCHAR(50),
  fecha_mod_0188 DATETIME,
  PRIMARY KEY (compania_0188, vendedor_0188, almacen_0188)
);

CREATE TABLE reg0501 (
  compania_0501 VARCHAR(50),
  tipo_msg_0501 VARCHAR(50),
  descr_0501 VARCHAR(50),
  prioridad_0501 VARCHAR(50),
  grupo_msg_0501 VARCHAR(50),
  creado_por_0501 VARCHAR(50),
  fecha_cre_0501 DATETIME,
  modifi_por_0501 VARCHAR(50),
  fecha_mod_0501 DATETIME,
  PRIMARY KEY (compania_0501, tipo_msg_0501)
);

CREATE TABLE reg0501a (
  compania_0501a VARCHAR(50),
  sistema_0501a VARCHAR(50),
  usuario_0501a VARCHAR(50),
  tipo_msg_0501a VARCHAR(50),
  modifi_por_0501a VARCHAR(50),
  fecha_mod_0501a DATETIME,
  PRIMARY KEY (compania_0501a, sistema_0501a, usuario_0501a, tipo_msg_0501a)
);

CREATE TABLE reg0502 (
  compania_0502 VARCHAR(50),
  grupo_msg_0502 VARCHAR(50),
  descr_0502 VARCHAR(50),
  prioridad_0502 VARCHAR(50),
  creado_por_0502 VARCHAR(50),
  fecha_cre_0502 DATETIME,
  modifi_por_0502 VARCHAR(50),
  fecha_mod_0502 DATETIME,
  PRIMARY KEY (compania_0502, grupo_msg_0502)
);

CREATE TABLE reg0503 (
  compania_0503 VARCHAR(50),
  fecha_0503 DATETIME,
  usuario_0503 VARCHAR(50),
  tipo_msg_0503 VARCHAR(50),
  dirigido_a_0503 VARCHAR(50),
  descr_0503 VARCHAR(50),
  creado_por_0503 VARCHAR(50),
  fecha_cre_0503 DATETIME,
  modifi_por_0503 VARCHAR(50),
  fecha_mod_0503 DATETIME,
  PRIMARY KEY (compania_0503, fecha_0503, usuario_0503)
);

CREATE TABLE reg0503a (
  compania_0503a VARCHAR(50),
  usuario_0503a VARCHAR(50),
  fecha_0503a DATETIME,
  tipo_msg_0503a VARCHAR(50),
  descr_0503a VARCHAR(50),
  PRIMARY KEY (compania_0503a, usuario_0503a, fecha_0503a)
);

CREATE TABLE reg0503b (
  compania_0503b VARCHAR(50),
  usuario_0503b VARCHAR(50),
  fecha_0503b DATETIME,
  tipo_msg_0503b VARCHAR(50),
  descr_0503b VARCHAR(50),
  fecha_cre_0503b DATETIME
);

CREATE TABLE reg0504 (
  compania_0504 VARCHAR(50),
  usuario_0504 VARCHAR(50),
  tipo_msg_0504 VARCHAR(50),
  fecha_0504 DATETIME,
  realizacion_0504 VARCHAR(50),
  descr_0504 VARCHAR(50),
  repuesta_0504 VARCHAR(50),
  creado_por_0504 VARCHAR(50),
  fecha_cre_0504 DATETIME,
  modifi_por_0504 VARCHAR(50),
  fecha_mod_0504 DATETIME
);

-- Device licence of each salesperson; UFED moves fecha_c_ult into fecha_c_ant.
CREATE TABLE reg0601 (
  compania_0601 VARCHAR(19),
  vendedor_0601 VARCHAR(15),
  serial_0601 VARCHAR(50),
  statu_0601 VARCHAR(2),
  activa_auto_0601 VARCHAR(2),
  ufecha_0601 DATETIME,
  fecha_c_ant_0601 DATETIME,
  fecha_c_ult_0601 DATETIME,
  PRIMARY KEY (compania_0601, vendedor_0601)
);

CREATE TABLE reg0602 (
  compania_0602 VARCHAR(20),
  banco_0602 VARCHAR(20),
  descr_0602 VARCHAR(31),
  statu_0602 VARCHAR(20),
  modifi_por_0602 VARCHAR(31),
  fecha_mod_0602 DATETIME
);

CREATE TABLE reg0603 (
  compania_0603 VARCHAR(20),
  vendedor_0603 VARCHAR(20),
  razon_social_0603 VARCHAR(40),
  rnc_0603 VARCHAR(20),
  direc_neg_0603 VARCHAR(80),
  ciudad_0603 VARCHAR(40),
  sector_0603 VARCHAR(40),
  tel_neg_0603 VARCHAR(20),
  actividad_0603 VARCHAR(100),
  tiempo_est_0603 INT,
  email_neg_0603 VARCHAR(40),
  whatsapp_neg_0603 VARCHAR(20),
  instagram_neg_0603 VARCHAR(20),
  twitter_neg_0603 VARCHAR(20),
  facebook_neg_0603 VARCHAR(20),
  telegram_neg_0603 VARCHAR(20),
  wechat_neg_0603 VARCHAR(20),
  linkedin_neg_0603 VARCHAR(20),
  nombre_ejec1_0603 VARCHAR(40),
  tel_ejec1_0603 VARCHAR(20),
  nombre_ejec2_0603 VARCHAR(40),
  tel_ejec2_0603 VARCHAR(20),
  nombre_ejec3_0603 VARCHAR(40),
  tel_ejec3_0603 VARCHAR(20),
  propietario_0603 VARCHAR(40),
  direc_personal_0603 VARCHAR(40),
  cedula_0603 VARCHAR(30),
  whatsapp_sol_0603 VARCHAR(20),
  profesion_0603 VARCHAR(40),
  tel_residencial_0603 VARCHAR(40),
  celular_sol_0603 VARCHAR(20),
  tel_adi_0603 VARCHAR(20),
  nombre_empr1_0603 VARCHAR(100),
  nombre_empr2_0603 VARCHAR(100),
  nombre_empr3_0603 VARCHAR(100),
  tel_com1_0603 VARCHAR(20),
  tel_com2_0603 VARCHAR(20),
  tel_com3_0603 VARCHAR(20),
  nombre_banco1_0603 VARCHAR(60),
  nombre_banco2_0603 VARCHAR(60),
  num_cuenta_0603 VARCHAR(20),
  num_cuenta2_0603 VARCHAR(40),
  tel_bancario1_0603 VARCHAR(20),
  tel_bancario2_0603 VARCHAR(20),
  nombre_fami1_0603 VARCHAR(40),
  nombre_fami2_0603 VARCHAR(40),
  direc_fami1_0603 VARCHAR(100),
  direc_fami2_0603 VARCHAR(100),
  tel_fami1_0603 VARCHAR(20),
  tel_fami2_0603 VARCHAR(20),
  compania_aseg_0603 VARCHAR(100),
  prima_0603 DECIMAL(18,8),
  monto_aseg_0603 DECIMAL(18,8),
  capital_0603 DECIMAL(18,8),
  credito_sol_0603 DECIMAL(18,8),
  nombre_sol_0603 VARCHAR(40),
  posicion_0603 VARCHAR(20),
  creado_por_0603 VARCHAR(31),
  fecha_cre_0603 DATETIME,
  modifi_por_0603 VARCHAR(31),
  fecha_mod_0603 DATETIME,
  PRIMARY KEY (compania_0603, vendedor_0603, rnc_0603)
);

CREATE TABLE reg0603a (
  compania_0603a VARCHAR(20),
  fecha_0603a DATETIME,
  vendedor_0603a VARCHAR(20),
  comentario_0603a VARCHAR(250),
  nombre_sol_0603a VARCHAR(40),
  foto_0603a LONGBLOB,
  creado_por_0603a VARCHAR(31),
  PRIMARY KEY (compania_0603a, fecha_0603a, vendedor_0603a)
);

CREATE TABLE reg0603x (
  compania_0603x VARCHAR(20),
  fecha_0603x DATETIME,
  vendedor_0603x VARCHAR(20),
  nombre_sol_0603x VARCHAR(40),
  firma_0603x LONGBLOB,
  PRIMARY KEY (compania_0603x, fecha_0603x, vendedor_0603x)
);

CREATE TABLE reg0604 (
  compania_0604 VARCHAR(20),
  tipo_0604 VARCHAR(20),
  descr_0604 VARCHAR(21),
  statu_0604 VARCHAR(20),
  modifi_por_0604 VARCHAR(31),
  fecha_mod_0604 DATETIME,
  PRIMARY KEY (compania_0604, tipo_0604)
);

CREATE TABLE reg0606 (
  compania_0606 VARCHAR(50),
  codigo_0606 INT,
  descr_0606 VARCHAR(50),
  tipo_0606 VARCHAR(50),
  statu_0606 VARCHAR(50),
  creado_por_0606 VARCHAR(50),
  fecha_cre_0606 DATETIME,
  modifi_por_0606 VARCHAR(50),
  fecha_mod_0606 DATETIME,
  PRIMARY KEY (compania_0606, codigo_0606)
);

CREATE TABLE reg0605 (
  compania_0605 VARCHAR(50),
  sec_cob_0605 VARCHAR(50),
  doc_cob_0605 VARCHAR(50),
  fecha_0605 DATETIME,
  audito_0605 VARCHAR(50),
  valor_0605 DECIMAL(18,8),
  vendedor_0605 VARCHAR(50),
  creado_por_0605 VARCHAR(50),
  fecha_cre_0605 DATETIME,
  modifi_por_0605 VARCHAR(50),
  fecha_mod_0605 DATETIME,
  PRIMARY KEY (compania_0605, sec_cob_0605, doc_cob_0605)
);

CREATE TABLE reg0605a (
  compania_0605a VARCHAR(50),
  sec_cob_0605a VARCHAR(50),
  doc_cob_0605a VARCHAR(50),
  sec_cre_0605a VARCHAR(50),
  doc_cre_0605a VARCHAR(50),
  n_linea_0605a INT,
  tipo_doc_0605a VARCHAR(50),
  doc_num_0605a VARCHAR(50),
  valor_0605a DECIMAL(18,8),
  descr_0605a VARCHAR(50),
  fecha_0605a DATETIME,
  PRIMARY KEY (compania_0605a, sec_cob_0605a, doc_cob_0605a, n_linea_0605a)
);

CREATE TABLE reg1061 (
  compania_1061 VARCHAR(50),
  sec_rvm_1061 VARCHAR(50),
  doc_rvm_1061 VARCHAR(50),
  fecha_1061 DATETIME,
  tipo_doc_1061 VARCHAR(50),
  sec_rvm_ante_1061 VARCHAR(50),
  doc_rvm_ante_1061 VARCHAR(50),
  fecha_ante_1061 DATETIME,
  empleado_1061 VARCHAR(50),
  statu_1061 VARCHAR(50),
  encadenado_1061 VARCHAR(50),
  paso_cnt_1061 VARCHAR(50),
  audito_1061 VARCHAR(50),
  impreso_1061 VARCHAR(50),
  com_fis_1061 VARCHAR(50),
  moneda_1061 VARCHAR(50),
  tasa_1061 DECIMAL(18,8),
  valor_p_1061 DECIMAL(18,8),
  valor_n_1061 DECIMAL(18,8),
  valor_r_1061 DECIMAL(18,8),
  creado_por_1061 VARCHAR(50),
  fecha_cre_1061 DATETIME,
  modifi_por_1061 VARCHAR(50),
  fecha_mod_1061 DATETIME,
  PRIMARY KEY (compania_1061, sec_rvm_1061, doc_rvm_1061)
);

CREATE TABLE reg1061a (
  compania_1061a VARCHAR(50),
  sec_rvm_1061a VARCHAR(50),
  doc_rvm_1061a VARCHAR(50),
  sec_deb_1061a VARCHAR(50),
  doc_deb_1061a VARCHAR(50),
  dif_tasa_1061a DECIMAL(18,8),
  valor_1061a DECIMAL(18,8)
);

CREATE TABLE reg2002a (
  compania_2002a VARCHAR(50),
  zona_2002a VARCHAR(50),
  descr_2002a VARCHAR(50),
  statu_2002a VARCHAR(50),
  apli_comi_2002a VARCHAR(50),
  apli_punto_2002a VARCHAR(50),
  creado_por_2002a VARCHAR(50),
  fecha_cre_2002a DATETIME,
  modifi_por_2002a VARCHAR(50),
  fecha_mod_2002a DATETIME,
  PRIMARY KEY (compania_2002a, zona_2002a)
);

CREATE TABLE reg2002b (
  compania_2002b VARCHAR(50),
  tipo_2002b VARCHAR(50),
  descr_2002b VARCHAR(50),
  inte_exte_2002b VARCHAR(50),
  statu_2002b VARCHAR(50),
  valor_2002b DECIMAL(18,8),
  valor_proye_2002b DECIMAL(18,8),
  apli_comi_2002b VARCHAR(50),
  apli_punto_2002b VARCHAR(50),
  creado_por_2002b VARCHAR(50),
  fecha_cre_2002b DATETIME,
  modifi_por_2002b VARCHAR(50),
  fecha_mod_2002b DATETIME,
  PRIMARY KEY (compania_2002b, tipo_2002b)
);

CREATE TABLE reg2002c (
  compania_2002c VARCHAR(50),
  categoria_2002c VARCHAR(50),
  descr_2002c VARCHAR(50),
  statu_2002c VARCHAR(50),
  valor_2002c DECIMAL(18,8),
  valor_proye_2002c DECIMAL(18,8),
  grupo_2002c VARCHAR(50),
  creado_por_2002c VARCHAR(50),
  fecha_cre_2002c DATETIME,
  modifi_por_2002c VARCHAR(50),
  fecha_mod_2002c DATETIME,
  PRIMARY KEY (compania_2002c, categoria_2002c)
);

CREATE TABLE reg2002d (
  compania_2002d VARCHAR(50),
  grupo_2002d VARCHAR(50),
  descr_2002d VARCHAR(50),
  statu_2002d VARCHAR(50),
  valor_2002d DECIMAL(18,8),
  valor_proye_2002d DECIMAL(18,8),
  creado_por_2002d VARCHAR(50),
  fecha_cre_2002d DATETIME,
  modifi_por_2002d VARCHAR(50),
  fecha_mod_2002d DATETIME,
  PRIMARY KEY (compania_2002d, grupo_2002d)
);

CREATE TABLE reg2002f (
  compania_2002f VARCHAR(50),
  clasifica_2002f VARCHAR(50),
  descr_2002f VARCHAR(50),
  statu_2002f VARCHAR(50),
  creado_por_2002f VARCHAR(50),
  fecha_cre_2002f DATETIME,
  modifi_por_2002f VARCHAR(50),
  fecha_mod_2002f DATETIME,
  PRIMARY KEY (compania_2002f, clasifica_2002f)
);

CREATE TABLE reg2003 (
  compania_2003 VARCHAR(50),
  vendedor_2003 VARCHAR(50),
  nombre_2003 VARCHAR(50),
  direc_2003 VARCHAR(50),
  pais_2003 VARCHAR(50),
  provincia_2003 VARCHAR(50),
  municipio_2003 VARCHAR(50),
  seccion_2003 VARCHAR(50),
  paraje_2003 VARCHAR(50),
  zona_2003 VARCHAR(50),
  tipo_2003 VARCHAR(50),
  cedula_2003 VARCHAR(50),
  rnc_2003 VARCHAR(50),
  telefono_2003 VARCHAR(50),
  por_comi_2003 DECIMAL(18,8),
  valor_comi_2003 DECIMAL(18,8),
  statu_2003 VARCHAR(50),
  if_nomina_2003 VARCHAR(50),
  empleado_2003 VARCHAR(50),
  clasifica_2003 VARCHAR(50),
  grupo_2003 VARCHAR(50),
  tipo_com_2003 VARCHAR(50),
  por_retencion_2003 DECIMAL(18,8),
  por_comi_esp_2003 DECIMAL(18,8),
  comando_2003 VARCHAR(50),
  creado_por_2003 VARCHAR(50),
  fecha_cre_2003 DATETIME,
  modifi_por_2003 VARCHAR(50),
  fecha_mod_2003 DATETIME,
  PRIMARY KEY (compania_2003, vendedor_2003)
);

CREATE TABLE reg2003x (
  compania_2003x VARCHAR(20),
  vendedor_2003x VARCHAR(20),
  fecha_2003x DATETIME,
  latitud_2003x VARCHAR(50),
  longitud_2003x VARCHAR(50),
  altitud_2003x VARCHAR(50),
  PRIMARY KEY (compania_2003x, vendedor_2003x, fecha_2003x)
);

CREATE TABLE reg2005 (
  compania_2005 VARCHAR(50),
  cliente_2005 VARCHAR(50),
  nombre_2005 VARCHAR(50),
  razon_social_2005 VARCHAR(50),
  encargado_2005 VARCHAR(50),
  direc_2005 VARCHAR(50),
  tipo_2005 VARCHAR(50),
  categoria_2005 VARCHAR(50),
  grupo_2005 VARCHAR(50),
  pais_2005 VARCHAR(50),
  provincia_2005 VARCHAR(50),
  municipio_2005 VARCHAR(50),
  seccion_2005 VARCHAR(50),
  paraje_2005 VARCHAR(50),
  zona_2005 VARCHAR(50),
  ruta_2005 VARCHAR(50),
  vendedor_2005 VARCHAR(50),
  autorizo_2005 VARCHAR(50),
  investigo_2005 VARCHAR(50),
  fecha_2005 DATETIME,
  fecha_sal_2005 DATETIME,
  solicitud_2005 VARCHAR(50),
  cedula_2005 VARCHAR(50),
  pasaporte_2005 VARCHAR(50),
  rnc_2005 VARCHAR(50),
  telefono_2005 VARCHAR(50),
  lim_cre_2005 DECIMAL(18,8),
  descuento_2005 DECIMAL(18,8),
  dia_entrega_2005 INT,
  dia_vence_fac_2005 INT,
  fecha_naci_2005 DATETIME,
  esta_civil_2005 VARCHAR(50),
  sexo_2005 VARCHAR(50),
  statu_2005 VARCHAR(50),
  if_nomina_2005 VARCHAR(50),
  aplica_impuesto_2005 VARCHAR(50),
  precio_default_2005 VARCHAR(50),
  fax_2005 VARCHAR(50),
  email_2005 VARCHAR(50),
  comentario_2005 VARCHAR(50),
  semana_2005 VARCHAR(50),
  dia_visita_2005 VARCHAR(50),
  orden_visita_2005 VARCHAR(50),
  latitud_2005 VARCHAR(50),
  longitud_2005 VARCHAR(50),
  altitud_2005 VARCHAR(50),
  no_apli_autori_2005 VARCHAR(50),
  clasifica_2005 VARCHAR(50),
  creado_por_2005 VARCHAR(50),
  fecha_cre_2005 DATETIME,
  modifi_por_2005 VARCHAR(50),
  fecha_mod_2005 DATETIME,
  PRIMARY KEY (compania_2005, cliente_2005)
);

CREATE TABLE reg2005p (
  compania_2005p VARCHAR(50),
  cliente_2005p VARCHAR(50),
  n_linea_2005p INT,
  encargado_2005p VARCHAR(50),
  direc_2005p VARCHAR(50),
  paraje_2005p VARCHAR(50),
  zona_2005p VARCHAR(50),
  ruta_2005p VARCHAR(50),
  tipo_2005p VARCHAR(50),
  telefono_2005p VARCHAR(50),
  dia_entrega_2005p INT,
  statu_2005p VARCHAR(50),
  fax_2005p VARCHAR(50),
  email_2005p VARCHAR(50),
  comentario_2005p VARCHAR(50),
  semana_2005p VARCHAR(50),
  dia_visita_2005p VARCHAR(50),
  orden_visita_2005p VARCHAR(50),
  latitud_2005p VARCHAR(50),
  longitud_2005p VARCHAR(50),
  altitud_2005p VARCHAR(50),
  creado_por_2005p VARCHAR(50),
  fecha_cre_2005p DATETIME,
  modifi_por_2005p VARCHAR(50),
  fecha_mod_2005p DATETIME,
  PRIMARY KEY (compania_2005p, cliente_2005p, n_linea_2005p)
);

CREATE TABLE reg2005yb (
  compania_2005yb VARCHAR(20),
  cliente_2005yb VARCHAR(20),
  clasifica_2005yb VARCHAR(20),
  comentario_2005yb VARCHAR(250),
  foto_2005yb LONGBLOB,
  creado_por_2005yb VARCHAR(31),
  fecha_cre_2005yb DATETIME,
  PRIMARY KEY (compania_2005yb, cliente_2005yb, fecha_cre_2005yb)
);

CREATE TABLE reg2005za (
  compania_2005za VARCHAR(20),
  cliente_2005za VARCHAR(20),
  comentario_2005za VARCHAR(250),
  observacion_2005za VARCHAR(250),
  creado_por_2005za VARCHAR(31),
  fecha_cre_2005za DATETIME,
  PRIMARY KEY (compania_2005za, cliente_2005za, fecha_cre_2005za)
);

CREATE TABLE reg2005zb (
  compania_2005zb VARCHAR(20),
  cliente_2005zb VARCHAR(20),
  razon_2005zb VARCHAR(20),
  observacion_2005zb VARCHAR(250),
  creado_por_2005zb VARCHAR(31),
  fecha_cre_2005zb DATETIME,
  PRIMARY KEY (compania_2005zb, cliente_2005zb, fecha_cre_2005zb)
);

CREATE TABLE reg2005zc (
  compania_2005zc VARCHAR(20),
  cliente_2005zc VARCHAR(20),
  n_linea_2005zc INT,
  entregado_a_2005zc VARCHAR(50),
  direccion_2005zc VARCHAR(250),
  pais_2005zc VARCHAR(20),
  provincia_2005zc VARCHAR(20),
  municipio_2005zc VARCHAR(20),
  seccion_2005zc VARCHAR(20),
  paraje_2005zc VARCHAR(20),
  zona_2005zc VARCHAR(20),
  ruta_2005zc VARCHAR(20),
  cedula_2005zc VARCHAR(30),
  pasaporte_2005zc VARCHAR(30),
  rnc_2005zc VARCHAR(30),
  telefono_2005zc VARCHAR(30),
  pago_al_entrega_2005zc VARCHAR(20),
  sexo_2005zc VARCHAR(20),
  statu_2005zc VARCHAR(20),
  defecto_2005zc VARCHAR(20),
  email_2005zc VARCHAR(50),
  referencia_2005zc VARCHAR(250),
  comentario_2005zc VARCHAR(250),
  latitud_2005zc VARCHAR(50),
  longitud_2005zc VARCHAR(50),
  altitud_2005zc VARCHAR(50),
  creado_por_2005zc VARCHAR(31),
  fecha_cre_2005zc DATETIME,
  modifi_por_2005zc VARCHAR(31),
  fecha_mod_2005zc DATETIME,
  PRIMARY KEY (compania_2005zc, cliente_2005zc, n_linea_2005zc)
);

CREATE TABLE reg2005ze (
  compania_2005ze VARCHAR(50),
  cliente_2005ze VARCHAR(50),
  vendedor_2005ze VARCHAR(50),
  nota_2005ze VARCHAR(50),
  modifi_por_2005ze VARCHAR(50),
  fecha_mod_2005ze DATETIME,
  PRIMARY KEY (compania_2005ze, cliente_2005ze, vendedor_2005ze)
);

CREATE TABLE reg2005zea (
  compania_2005zea VARCHAR(50),
  cliente_2005zea VARCHAR(50),
  vendedor_2005zea VARCHAR(50),
  n_linea_d_2005zea INT,
  PRIMARY KEY (compania_2005zea, cliente_2005zea, vendedor_2005zea, n_linea_d_2005zea)
);

CREATE TABLE reg2007 (
  compania_2007 VARCHAR(20),
  cliente_2007 VARCHAR(20),
  sec_deb_2007 VARCHAR(20),
  doc_deb_2007 VARCHAR(20),
  fecha_2007 DATETIME,
  tipo_doc_2007 VARCHAR(20),
  vendedor_2007 VARCHAR(20),
  pais_2007 VARCHAR(20),
  provincia_2007 VARCHAR(20),
  municipio_2007 VARCHAR(20),
  seccion_2007 VARCHAR(20),
  paraje_2007 VARCHAR(20),
  zona_2007 VARCHAR(20),
  empleado_2007 VARCHAR(20),
  statu_2007 VARCHAR(20),
  encadenado_2007 VARCHAR(20),
  paso_cnt_2007 VARCHAR(20),
  audito_2007 VARCHAR(20),
  dia_vence_2007 INT,
  valor_2007 DECIMAL(18,8),
  moneda_2007 VARCHAR(20),
  tasa_2007 DECIMAL(13,8),
  com_fis_2007 VARCHAR(20),
  salida_2007 VARCHAR(20),
  unica_cambio_2007 VARCHAR(20),
  creado_por_2007 VARCHAR(31),
  fecha_cre_2007 DATETIME,
  modifi_por_2007 VARCHAR(31),
  fecha_mod_2007 DATETIME,
  PRIMARY KEY (compania_2007, sec_deb_2007, doc_deb_2007)
);

CREATE TABLE reg2007h (
  compania_2007h VARCHAR(20),
  sec_deb_2007h VARCHAR(20),
  doc_deb_2007h VARCHAR(20),
  n_linea_2007h INT,
  concepto_2007h VARCHAR(250),
  PRIMARY KEY (compania_2007h, sec_deb_2007h, doc_deb_2007h, n_linea_2007h)
);

CREATE TABLE reg2008 (
  compania_2008 VARCHAR(20),
  sec_deb_2008 VARCHAR(20),
  doc_deb_2008 VARCHAR(20),
  abono_2008 DECIMAL(18,8),
  PRIMARY KEY (compania_2008, sec_deb_2008, doc_deb_2008)
);

CREATE TABLE reg2009 (
  compania_2009 VARCHAR(50),
  cliente_2009 VARCHAR(50),
  sec_cre_2009 VARCHAR(50),
  doc_cre_2009 VARCHAR(50),
  fecha_2009 DATETIME,
  tipo_doc_2009 VARCHAR(50),
  vendedor_2009 VARCHAR(50),
  pais_2009 VARCHAR(50),
  provincia_2009 VARCHAR(50),
  municipio_2009 VARCHAR(50),
  seccion_2009 VARCHAR(50),
  paraje_2009 VARCHAR(50),
  zona_2009 VARCHAR(50),
  empleado_2009 VARCHAR(50),
  statu_2009 VARCHAR(50),
  encadenado_2009 VARCHAR(50),
  paso_cnt_2009 VARCHAR(50),
  audito_2009 VARCHAR(50),
  activo_2009 VARCHAR(50),
  tipo_cre_2009 VARCHAR(50),
  tiene_desc_2009 VARCHAR(50),
  impreso_2009 VARCHAR(50),
  p_descu_2009 DECIMAL(18,8),
  v_descu_2009 DECIMAL(18,8),
  abono_2009 DECIMAL(18,8),
  valor_2009 DECIMAL(18,8),
  moneda_2009 VARCHAR(50),
  tasa_2009 DECIMAL(18,8),
  com_fis_2009 VARCHAR(50),
  valor_re_2009 DECIMAL(18,8),
  moneda_doc_2009 VARCHAR(50),
  tasa_doc_2009 DECIMAL(18,8),
  sec_cre_p_2009 VARCHAR(50),
  doc_cre_p_2009 VARCHAR(50),
  creado_por_2009 VARCHAR(50),
  fecha_cre_2009 DATETIME,
  modifi_por_2009 VARCHAR(50),
  fecha_mod_2009 DATETIME,
  PRIMARY KEY (compania_2009, sec_cre_2009, doc_cre_2009)
);

CREATE TABLE reg2009a (
  compania_2009a VARCHAR(50),
  sec_cre_2009a VARCHAR(50),
  doc_cre_2009a VARCHAR(50),
  sec_deb_2009a VARCHAR(50),
  doc_deb_2009a VARCHAR(50),
  descu_articulo_2009a VARCHAR(50),
  abono_2009a DECIMAL(18,8),
  p_descu_2009a DECIMAL(18,8),
  v_descu_2009a DECIMAL(18,8),
  PRIMARY KEY (compania_2009a, sec_cre_2009a, doc_cre_2009a, sec_deb_2009a, doc_deb_2009a)
);

CREATE TABLE reg2009b (
  compania_2009b VARCHAR(50),
  sec_cre_2009b VARCHAR(50),
  doc_cre_2009b VARCHAR(50),
  valor_2009b DECIMAL(18,8),
  PRIMARY KEY (compania_2009b, sec_cre_2009b, doc_cre_2009b)
);

CREATE TABLE reg2009c (
  compania_2009c VARCHAR(20),
  sec_cre_2009c VARCHAR(20),
  doc_cre_2009c VARCHAR(20),
  sec_sal_2009c VARCHAR(20),
  doc_sal_2009c VARCHAR(20),
  n_linea_2009c INT,
  p_descu_2009c DECIMAL(13,8),
  v_descu_2009c DECIMAL(23,8),
  PRIMARY KEY (compania_2009c, sec_cre_2009c, doc_cre_2009c, n_linea_2009c)
);

CREATE TABLE reg2009h (
  compania_2009h VARCHAR(50),
  sec_cre_2009h VARCHAR(50),
  doc_cre_2009h VARCHAR(50),
  n_linea_2009h INT,
  concepto_2009h VARCHAR(50),
  PRIMARY KEY (compania_2009h, sec_cre_2009h, doc_cre_2009h, n_linea_2009h)
);

CREATE TABLE reg2009k (
  compania_2009k VARCHAR(20),
  sec_cre_2009k VARCHAR(20),
  doc_cre_2009k VARCHAR(20),
  n_linea_2009k INT,
  tipo_doc_2009k VARCHAR(20),
  doc_num_2009k VARCHAR(21),
  valor_2009k DECIMAL(18,8),
  descr_2009k VARCHAR(61),
  fecha_2009k DATETIME,
  auditada_2009k VARCHAR(20),
  depositada_2009k VARCHAR(20),
  PRIMARY KEY (compania_2009k, sec_cre_2009k, doc_cre_2009k, n_linea_2009k)
);

CREATE TABLE reg2009kc (
  compania_2009kc VARCHAR(20),
  sec_cre_2009kc VARCHAR(20),
  doc_cre_2009kc VARCHAR(20),
  n_linea_2009kc INT,
  tipo_doc_2009kc VARCHAR(20),
  valor_comi_2009kc DECIMAL(18,8),
  PRIMARY KEY (compania_2009kc, sec_cre_2009kc, doc_cre_2009kc, n_linea_2009kc)
);

CREATE TABLE reg2012p (
  compania_2012p VARCHAR(50),
  pais_2012p VARCHAR(50),
  descr_2012p VARCHAR(50),
  moneda_2012p VARCHAR(50),
  statu_2012p VARCHAR(50),
  meta_2012p INT,
  latitud_2012p DECIMAL(18,8),
  longitud_2012p DECIMAL(18,8),
  altitud_2012p DECIMAL(18,8),
  poligono_2012p VARCHAR(50),
  creado_por_2012p VARCHAR(50),
  fecha_cre_2012p DATETIME,
  modifi_por_2012p VARCHAR(50),
  fecha_mod_2012p DATETIME,
  PRIMARY KEY (compania_2012p, pais_2012p)
);

CREATE TABLE reg2012q (
  compania_2012q VARCHAR(50),
  pais_2012q VARCHAR(50),
  provincia_2012q VARCHAR(50),
  descr_2012q VARCHAR(50),
  statu_2012q VARCHAR(50),
  meta_2012q INT,
  latitud_2012q DECIMAL(18,8),
  longitud_2012q DECIMAL(18,8),
  altitud_2012q DECIMAL(18,8),
  poligono_2012q VARCHAR(50),
  prov_jce_2012q VARCHAR(50),
  creado_por_2012q VARCHAR(50),
  fecha_cre_2012q DATETIME,
  modifi_por_2012q VARCHAR(50),
  fecha_mod_2012q DATETIME,
  PRIMARY KEY (compania_2012q, pais_2012q, provincia_2012q)
);

CREATE TABLE reg2012r (
  compania_2012r VARCHAR(50),
  pais_2012r VARCHAR(50),
  provincia_2012r VARCHAR(50),
  municipio_2012r VARCHAR(50),
  descr_2012r VARCHAR(50),
  statu_2012r VARCHAR(50),
  meta_2012r INT,
  latitud_2012r DECIMAL(18,8),
  longitud_2012r DECIMAL(18,8),
  altitud_2012r DECIMAL(18,8),
  poligono_2012r VARCHAR(50),
  mun_jce_2012r VARCHAR(50),
  creado_por_2012r VARCHAR(50),
  fecha_cre_2012r DATETIME,
  modifi_por_2012r VARCHAR(50),
  fecha_mod_2012r DATETIME,
  PRIMARY KEY (compania_2012r, pais_2012r, provincia_2012r, municipio_2012r)
);

CREATE TABLE reg2020p (
  compania_2020p VARCHAR(50),
  semana_2020p VARCHAR(50),
  descr_2020p VARCHAR(50),
  statu_2020p VARCHAR(50),
  creado_por_2020p VARCHAR(50),
  fecha_cre_2020p DATETIME,
  modifi_por_2020p VARCHAR(50),
  fecha_mod_2020p DATETIME,
  PRIMARY KEY (compania_2020p, semana_2020p)
);

CREATE TABLE reg3001a (
  compania_3001a VARCHAR(50),
  t_unidad_3001a VARCHAR(50),
  descr_3001a VARCHAR(50),
  unidad_3001a VARCHAR(50),
  considera_3001a VARCHAR(50),
  statu_3001a VARCHAR(50),
  creado_por_3001a VARCHAR(50),
  fecha_cre_3001a DATETIME,
  modifi_por_3001a VARCHAR(50),
  fecha_mod_3001a DATETIME,
  PRIMARY KEY (compania_3001a, t_unidad_3001a)
);

CREATE TABLE reg3001b (
  compania_3001b VARCHAR(50),
  tramo_3001b VARCHAR(50),
  descr_3001b VARCHAR(50),
  localizacion_3001b VARCHAR(50),
  empleado_3001b VARCHAR(50),
  statu_3001b VARCHAR(50),
  creado_por_3001b VARCHAR(50),
  fecha_cre_3001b DATETIME,
  modifi_por_3001b VARCHAR(50),
  fecha_mod_3001b DATETIME,
  PRIMARY KEY (compania_3001b, tramo_3001b)
);

CREATE TABLE reg3001c (
  compania_3001c VARCHAR(50),
  almacen_3001c VARCHAR(50),
  descr_3001c VARCHAR(50),
  localizacion_3001c VARCHAR(50),
  empleado_3001c VARCHAR(50),
  statu_3001c VARCHAR(50),
  tipo_3001c VARCHAR(50),
  grupo_3001c VARCHAR(50),
  creado_por_3001c VARCHAR(50),
  fecha_cre_3001c DATETIME,
  modifi_por_3001c VARCHAR(50),
  fecha_mod_3001c DATETIME,
  PRIMARY KEY (compania_3001c, almacen_3001c)
);

CREATE TABLE reg3001d (
  compania_3001d VARCHAR(50),
  clasifica_3001d VARCHAR(50),
  descr_3001d VARCHAR(50),
  grupo_3001d VARCHAR(50),
  statu_3001d VARCHAR(50),
  creado_por_3001d VARCHAR(50),
  fecha_cre_3001d DATETIME,
  modifi_por_3001d VARCHAR(50),
  fecha_mod_3001d DATETIME,
  PRIMARY KEY (compania_3001d, clasifica_3001d)
);

CREATE TABLE reg3001e (
  compania_3001e VARCHAR(50),
  tipo_art_3001e VARCHAR(50),
  descr_3001e VARCHAR(50),
  t_articulo_3001e VARCHAR(50),
  grupo_3001e VARCHAR(50),
  statu_3001e VARCHAR(50),
  apli_inv_3001e VARCHAR(50),
  entra_auto_3001e VARCHAR(50),
  factor_p1_3001e DECIMAL(18,8),
  factor_p2_3001e DECIMAL(18,8),
  factor_p3_3001e DECIMAL(18,8),
  factor_p4_3001e DECIMAL(18,8),
  factor_p5_3001e DECIMAL(18,8),
  impuesto_3001e DECIMAL(18,8),
  por_comi_3001e DECIMAL(18,8),
  valor_comi_3001e DECIMAL(18,8),
  por_punto_3001e DECIMAL(18,8),
  valor_punto_3001e DECIMAL(18,8),
  dia_inv_standart_3001e INT,
  comando_3001e VARCHAR(50),
  creado_por_3001e VARCHAR(50),
  fecha_cre_3001e DATETIME,
  modifi_por_3001e VARCHAR(50),
  fecha_mod_3001e DATETIME,
  PRIMARY KEY (compania_3001e, tipo_art_3001e)
);

CREATE TABLE reg3001f (
  compania_3001f VARCHAR(50),
  categoria_3001f VARCHAR(50),
  descr_3001f VARCHAR(50),
  grupo_3001f VARCHAR(50),
  statu_3001f VARCHAR(50),
  porciento_3001f DECIMAL(18,8),
  p_prim_ano_3001f DECIMAL(18,8),
  propor_ano_3001f VARCHAR(50),
  creado_por_3001f VARCHAR(50),
  fecha_cre_3001f DATETIME,
  modifi_por_3001f VARCHAR(50),
  fecha_mod_3001f DATETIME,
  PRIMARY KEY (compania_3001f, categoria_3001f)
);

CREATE TABLE reg3001g (
  compania_3001g VARCHAR(50),
  grupo_3001g VARCHAR(50),
  descr_3001g VARCHAR(50),
  ggrupo_3001g VARCHAR(50),
  statu_3001g VARCHAR(50),
  creado_por_3001g VARCHAR(50),
  fecha_cre_3001g DATETIME,
  modifi_por_3001g VARCHAR(50),
  fecha_mod_3001g DATETIME,
  PRIMARY KEY (compania_3001g, grupo_3001g)
);

CREATE TABLE reg3001h (
  compania_3001h VARCHAR(50),
  impuesto_3001h VARCHAR(50),
  descr_3001h VARCHAR(50),
  grupo_3001h VARCHAR(50),
  moneda_3001h VARCHAR(50),
  statu_3001h VARCHAR(50),
  ante_desp_3001h VARCHAR(50),
  valor_por_3001h VARCHAR(50),
  valor_3001h DECIMAL(18,8),
  creado_por_3001h VARCHAR(50),
  fecha_cre_3001h DATETIME,
  modifi_por_3001h VARCHAR(50),
  fecha_mod_3001h DATETIME,
  PRIMARY KEY (compania_3001h, impuesto_3001h)
);

CREATE TABLE reg3001i (
  compania_3001i VARCHAR(20),
  vehiculo_3001i VARCHAR(20),
  descr_3001i VARCHAR(50),
  placa_3001i VARCHAR(40),
  marca_3001i VARCHAR(40),
  modelo_3001i VARCHAR(40),
  chasi_3001i VARCHAR(40),
  matricula_3001i VARCHAR(40),
  tipo_3001i VARCHAR(20),
  categoria_3001i VARCHAR(20),
  grupo_3001i VARCHAR(20),
  chofer_3001i VARCHAR(20),
  ano_3001i INT,
  fecha_compra_3001i DATETIME,
  statu_3001i VARCHAR(20),
  cometario_1_3001i VARCHAR(100),
  cometario_2_3001i VARCHAR(100),
  peso_min_3001i DECIMAL(18,8),
  peso_max_3001i DECIMAL(18,8),
  volumen_min_3001i DECIMAL(18,8),
  volumen_max_3001i DECIMAL(18,8),
  creado_por_3001i VARCHAR(31),
  fecha_cre_3001i DATETIME,
  modifi_por_3001i VARCHAR(31),
  fecha_mod_3001i DATETIME,
  PRIMARY KEY (compania_3001i, vehiculo_3001i)
);

CREATE TABLE reg3002e (
  compania_3002e VARCHAR(20),
  tipo_record_3002e VARCHAR(20),
  descr_3002e VARCHAR(50),
  grupo_3002e VARCHAR(20),
  efectividad_3002e VARCHAR(20),
  statu_3002e VARCHAR(20),
  creado_por_3002e VARCHAR(31),
  fecha_cre_3002e DATETIME,
  modifi_por_3002e VARCHAR(31),
  fecha_mod_3002e DATETIME,
  PRIMARY KEY (compania_3002e, tipo_record_3002e)
);

CREATE TABLE reg3003 (
  compania_3003 VARCHAR(50),
  articulo_3003 VARCHAR(50),
  descr_3003 VARCHAR(50),
  descr_i_3003 VARCHAR(50),
  referencia_3003 VARCHAR(50),
  n_pieza_3003 VARCHAR(50),
  proveedor_3003 VARCHAR(50),
  fabricante_3003 VARCHAR(50),
  almacen_3003 VARCHAR(50),
  tramo_3003 VARCHAR(50),
  clasifica_3003 VARCHAR(50),
  tipo_3003 VARCHAR(50),
  categoria_3003 VARCHAR(50),
  grupo_3003 VARCHAR(50),
  t_unidad_3003 VARCHAR(50),
  t_unidad_oe_3003 VARCHAR(50),
  t_unidad_os_3003 VARCHAR(50),
  c_nreorden_3003 VARCHAR(50),
  apli_inv_3003 VARCHAR(50),
  entra_auto_3003 VARCHAR(50),
  statu_3003 VARCHAR(50),
  por_comi_3003 DECIMAL(18,8),
  valor_comi_3003 DECIMAL(18,8),
  dia_recibir_3003 DECIMAL(18,8),
  dia_entrega_3003 DECIMAL(18,8),
  dia_vence_ent_3003 DECIMAL(18,8),
  dia_uso_sal_3003 DECIMAL(18,8),
  moneda_3003 VARCHAR(50),
  espera_despacho_3003 VARCHAR(50),
  imp_inclu_precio_3003 VARCHAR(50),
  bandeja_3003 VARCHAR(50),
  n_c_barra_3003 VARCHAR(50),
  n_record_en_fac_3003 VARCHAR(50),
  por_punto_3003 DECIMAL(18,8),
  valor_punto_3003 DECIMAL(18,8),
  no_apli_costo_real_3003 VARCHAR(50),
  no_apli_cxp_3003 VARCHAR(50),
  t_unidad_b_3003 VARCHAR(50),
  dia_inv_standart_3003 INT,
  comando_3003 VARCHAR(50),
  ref_suplidor_3003 VARCHAR(50),
  n_i_certificado_3003 VARCHAR(50),
  no_aplica_oferta_3003 VARCHAR(50),
  no_aplica_descuento_3003 VARCHAR(50),
  creado_por_3003 VARCHAR(50),
  fecha_cre_3003 DATETIME,
  modifi_por_3003 VARCHAR(50),
  fecha_mod_3003 DATETIME,
  PRIMARY KEY (compania_3003, articulo_3003)
);

CREATE TABLE reg3003b (
  compania_3003b VARCHAR(50),
  articulo_3003b VARCHAR(50),
  foto_3003b LONGBLOB,
  PRIMARY KEY (compania_3003b, articulo_3003b)
);

CREATE TABLE reg3004 (
  compania_3004 VARCHAR(20),
  articulo_3004 VARCHAR(20),
  tipo_record_3004 VARCHAR(20),
  fecha_3004 DATETIME,
  empleado_dig_3004 VARCHAR(20),
  descr_3004 VARCHAR(100),
  statu_3004 VARCHAR(20),
  creado_por_3004 VARCHAR(31),
  fecha_cre_3004 DATETIME,
  modifi_por_3004 VARCHAR(31),
  fecha_mod_3004 DATETIME,
  PRIMARY KEY (compania_3004, articulo_3004, tipo_record_3004, fecha_3004)
);

CREATE TABLE reg3004a (
  compania_3004a VARCHAR(20),
  articulo_3004a VARCHAR(20),
  tipo_record_3004a VARCHAR(20),
  fecha_3004a DATETIME,
  n_linea_3004a INT,
  observacion_3004a VARCHAR(250),
  PRIMARY KEY (compania_3004a, articulo_3004a, tipo_record_3004a, fecha_3004a, n_linea_3004a)
);

CREATE TABLE reg3005b (
  compania_3005b VARCHAR(50),
  articulo_3005b VARCHAR(50),
  almacen_3005b VARCHAR(50),
  t_unidad_3005b VARCHAR(50),
  reorden_i_3005b DECIMAL(18,8),
  reorden_f_3005b DECIMAL(18,8),
  fecha_ult_venta_3005b DATETIME,
  creado_por_3005b VARCHAR(50),
  fecha_cre_3005b DATETIME,
  modifi_por_3005b VARCHAR(50),
  fecha_mod_3005b DATETIME,
  PRIMARY KEY (compania_3005b, articulo_3005b, almacen_3005b)
);

CREATE TABLE reg3005c (
  compania_3005c VARCHAR(50),
  articulo_3005c VARCHAR(50),
  almacen_3005c VARCHAR(50),
  t_unidad_3005c VARCHAR(50),
  rotacion_i_3005c INT,
  rotacion_f_3005c INT,
  creado_por_3005c VARCHAR(50),
  fecha_cre_3005c DATETIME,
  modifi_por_3005c VARCHAR(50),
  fecha_mod_3005c DATETIME,
  PRIMARY KEY (compania_3005c, articulo_3005c, almacen_3005c)
);

CREATE TABLE reg3007 (
  compania_3007 VARCHAR(50),
  articulo_3007 VARCHAR(50),
  empleado_3007 VARCHAR(50),
  statu_3007 VARCHAR(50),
  descr_3007 VARCHAR(50),
  creado_por_3007 VARCHAR(50),
  fecha_cre_3007 DATETIME,
  modifi_por_3007 VARCHAR(50),
  fecha_mod_3007 DATETIME,
  PRIMARY KEY (compania_3007, articulo_3007)
);

CREATE TABLE reg3007a (
  compania_3007a VARCHAR(50),
  articulo_3007a VARCHAR(50),
  n_linea_3007a INT,
  impuesto_3007a VARCHAR(50),
  PRIMARY KEY (compania_3007a, articulo_3007a, n_linea_3007a)
);

CREATE TABLE reg3009 (
  compania_3009 VARCHAR(50),
  articulo_3009 VARCHAR(50),
  empleado_3009 VARCHAR(50),
  statu_3009 VARCHAR(50),
  descr_3009 VARCHAR(50),
  creado_por_3009 VARCHAR(50),
  fecha_cre_3009 DATETIME,
  modifi_por_3009 VARCHAR(50),
  fecha_mod_3009 DATETIME,
  PRIMARY KEY (compania_3009, articulo_3009)
);

CREATE TABLE reg3009a (
  compania_3009a VARCHAR(50),
  articulo_3009a VARCHAR(50),
  n_linea_3009a INT,
  t_unidad_3009a VARCHAR(50),
  cant_art_3009a DECIMAL(18,8),
  costo_c_3009a DECIMAL(18,8),
  costo_fob_3009a DECIMAL(18,8),
  costo_cf_3009a DECIMAL(18,8),
  costo_ot_3009a DECIMAL(18,8),
  precio_1_3009a DECIMAL(18,8),
  precio_2_3009a DECIMAL(18,8),
  precio_3_3009a DECIMAL(18,8),
  precio_4_3009a DECIMAL(18,8),
  precio_5_3009a DECIMAL(18,8),
  por_comi_3009a DECIMAL(18,8),
  valor_comi_3009a DECIMAL(18,8),
  peso_3009a DECIMAL(18,8),
  volumen_3009a DECIMAL(18,8),
  opera_m_3009a VARCHAR(50),
  opera_e_3009a VARCHAR(50),
  opera_s_3009a VARCHAR(50),
  statu_3009a VARCHAR(50),
  tiene_rango_3009a VARCHAR(50),
  por_punto_3009a DECIMAL(18,8),
  valor_punto_3009a DECIMAL(18,8),
  largo_3009a DECIMAL(18,8),
  altura_3009a DECIMAL(18,8),
  ancho_3009a DECIMAL(18,8),
  cargo_adi_1_3009a DECIMAL(18,8),
  cargo_adi_2_3009a DECIMAL(18,8),
  cargo_adi_3_3009a DECIMAL(18,8),
  opera_b_3009a VARCHAR(50),
  PRIMARY KEY (compania_3009a, articulo_3009a, n_linea_3009a)
);

CREATE TABLE reg3009g (
  compania_3009g VARCHAR(50),
  articulo_3009g VARCHAR(50),
  t_unidad_3009g VARCHAR(50),
  n_linea_3009g INT,
  cant_ini_3009g DECIMAL(18,8),
  cant_fin_3009g DECIMAL(18,8),
  tipo_cant_3009g VARCHAR(50),
  descuento_3009g DECIMAL(18,8),
  tipo_descu_3009g VARCHAR(50),
  fecha_ini_3009g DATETIME,
  fecha_fin_3009g DATETIME,
  tipos_cli_3009g VARCHAR(50),
  zonas_3009g VARCHAR(50),
  status_3009g VARCHAR(50),
  creado_por_3009g VARCHAR(50),
  fecha_cre_3009g DATETIME,
  modifi_por_3009g VARCHAR(50),
  fecha_mod_3009g DATETIME,
  PRIMARY KEY (compania_3009g, articulo_3009g, t_unidad_3009g, n_linea_3009g)
);

CREATE TABLE reg3009h (
  compania_3009h VARCHAR(50),
  categoria_3009h VARCHAR(50),
  t_unidad_3009h VARCHAR(50),
  n_linea_3009h INT,
  cant_ini_3009h DECIMAL(18,8),
  cant_fin_3009h DECIMAL(18,8),
  tipo_cant_3009h VARCHAR(50),
  descuento_3009h DECIMAL(18,8),
  tipo_descu_3009h VARCHAR(50),
  fecha_ini_3009h DATETIME,
  fecha_fin_3009h DATETIME,
  tipos_cli_3009h VARCHAR(50),
  zonas_3009h VARCHAR(50),
  status_3009h VARCHAR(50),
  creado_por_3009h VARCHAR(50),
  fecha_cre_3009h DATETIME,
  modifi_por_3009h VARCHAR(50),
  fecha_mod_3009h DATETIME,
  PRIMARY KEY (compania_3009h, categoria_3009h, t_unidad_3009h, n_linea_3009h)
);

CREATE TABLE reg3009i (
  compania_3009i VARCHAR(50),
  articulo_3009i VARCHAR(50),
  t_unidad_3009i VARCHAR(50),
  n_linea_3009i INT,
  cant_ini_3009i DECIMAL(18,8),
  cant_fin_3009i DECIMAL(18,8),
  articulo_o_3009i VARCHAR(50),
  t_unidad_o_3009i VARCHAR(50),
  tipo_cant_3009i VARCHAR(50),
  descuento_3009i DECIMAL(18,8),
  tipo_descu_3009i VARCHAR(50),
  fecha_ini_3009i DATETIME,
  fecha_fin_3009i DATETIME,
  tipos_cli_3009i VARCHAR(50),
  zonas_3009i VARCHAR(50),
  status_3009i VARCHAR(50),
  creado_por_3009i VARCHAR(50),
  fecha_cre_3009i DATETIME,
  modifi_por_3009i VARCHAR(50),
  fecha_mod_3009i DATETIME,
  PRIMARY KEY (compania_3009i, articulo_3009i, t_unidad_3009i, n_linea_3009i)
);

CREATE TABLE reg3013 (
  compania_3013 VARCHAR(20),
  sec_ent_3013 VARCHAR(20),
  doc_ent_3013 VARCHAR(20),
  fecha_3013 DATETIME,
  tipo_doc_3013 VARCHAR(20),
  proveedor_3013 VARCHAR(20),
  vendedor_3013 VARCHAR(20),
  zona_3013 VARCHAR(20),
  empleado_3013 VARCHAR(20),
  moneda_3013 VARCHAR(20),
  tasa_3013 DECIMAL(13,8),
  auto_cxp_3013 VARCHAR(20),
  contado_3013 VARCHAR(20),
  che_npieza_3013 VARCHAR(20),
  salida_3013 VARCHAR(20),
  statu_3013 VARCHAR(20),
  audito_3013 VARCHAR(20),
  traspaso_3013 VARCHAR(20),
  apli_impuesto_3013 VARCHAR(20),
  n_aprobacion_3013 VARCHAR(20),
  fecha_llega_3013 DATETIME,
  sec_cxp_3013 VARCHAR(20),
  doc_cxp_3013 VARCHAR(20),
  sec_ord_3013 VARCHAR(20),
  doc_ord_3013 VARCHAR(20),
  sec_coc_3013 VARCHAR(20),
  doc_coc_3013 VARCHAR(20),
  dia_vence_3013 INT,
  descuento_3013 DECIMAL(18,8),
  impuesto_3013 DECIMAL(18,8),
  valor_3013 DECIMAL(18,8),
  abono_3013 DECIMAL(18,8),
  valor_re_3013 DECIMAL(18,8),
  valor_cxp_3013 DECIMAL(18,8),
  cant_art_3013 DECIMAL(18,8),
  rnc_3013 VARCHAR(25),
  com_fis_3013 VARCHAR(20),
  a_impuesto_3013 VARCHAR(25),
  m_costo_real_3013 VARCHAR(20),
  m_cr_ent_auto_3013 VARCHAR(20),
  m_cr_ent_manu_3013 VARCHAR(20),
  m_cs_ent_manu_3013 VARCHAR(20),
  fecha_fac_3013 DATETIME,
  creado_por_3013 VARCHAR(31),
  fecha_cre_3013 DATETIME,
  modifi_por_3013 VARCHAR(31),
  fecha_mod_3013 DATETIME,
  PRIMARY KEY (compania_3013, sec_ent_3013, doc_ent_3013)
);

CREATE TABLE reg3013a (
  compania_3013a VARCHAR(20),
  sec_ent_3013a VARCHAR(20),
  doc_ent_3013a VARCHAR(20),
  n_linea_3013a INT,
  articulo_3013a VARCHAR(20),
  almacen_3013a VARCHAR(20),
  t_unidad_m_3013a VARCHAR(20),
  cant_art_3013a DECIMAL(18,8),
  costo_pro_c_3013a DECIMAL(18,8),
  costo_pro_vn_3013a DECIMAL(18,8),
  t_unidad_l_3013a VARCHAR(20),
  cant_art_l_3013a DECIMAL(18,8),
  costo_pro_cl_3013a DECIMAL(18,8),
  costo_pro_vnl_3013a DECIMAL(18,8),
  impuesto_3013a DECIMAL(18,8),
  importe_3013a DECIMAL(18,8),
  imp_inclu_precio_3013a VARCHAR(20),
  fecha_v_3013a DATETIME,
  costo_real_m_3013a DECIMAL(18,8),
  costo_real_vnm_3013a DECIMAL(18,8),
  costo_real_l_3013a DECIMAL(18,8),
  costo_real_vnl_3013a DECIMAL(18,8),
  costo_sug_m_3013a DECIMAL(18,8),
  costo_sug_vnm_3013a DECIMAL(18,8),
  costo_sug_l_3013a DECIMAL(18,8),
  costo_sug_vnl_3013a DECIMAL(18,8),
  factor_real_3013a DECIMAL(18,8),
  factor_sug_3013a DECIMAL(18,8),
  PRIMARY KEY (compania_3013a, sec_ent_3013a, doc_ent_3013a, n_linea_3013a)
);

CREATE TABLE reg3013h (
  compania_3013h VARCHAR(20),
  sec_ent_3013h VARCHAR(20),
  doc_ent_3013h VARCHAR(20),
  n_linea_3013h INT,
  comenta_3013h VARCHAR(100),
  PRIMARY KEY (compania_3013h, sec_ent_3013h, doc_ent_3013h, n_linea_3013h)
);

CREATE TABLE reg3013j (
  compania_3013j VARCHAR(20),
  sec_ent_3013j VARCHAR(20),
  doc_ent_3013j VARCHAR(20),
  n_linea_3013j INT,
  maquina_3013j VARCHAR(25),
  empleado_3013j VARCHAR(20),
  fecha_3013j DATETIME,
  tipo_razon_3013j VARCHAR(20),
  accion_3013j VARCHAR(20),
  prog_usado_3013j VARCHAR(20),
  razon_3013j VARCHAR(250),
  autoriza_3013j VARCHAR(20),
  PRIMARY KEY (compania_3013j, sec_ent_3013j, doc_ent_3013j, n_linea_3013j)
);

CREATE TABLE reg3014c (
  compania_3014c VARCHAR(20),
  sec_ent_3014c VARCHAR(20),
  doc_ent_3014c VARCHAR(20),
  n_linea_e_3014c INT,
  sec_sal_3014c VARCHAR(20),
  doc_sal_3014c VARCHAR(20),
  n_linea_s_3014c INT,
  valor_3014c DECIMAL(18,8),
  PRIMARY KEY (compania_3014c, sec_ent_3014c, doc_ent_3014c, n_linea_e_3014c, sec_sal_3014c, doc_sal_3014c, n_linea_s_3014c)
);

CREATE TABLE reg3014d (
  compania_3014d VARCHAR(20),
  sec_ent_3014d VARCHAR(20),
  doc_ent_3014d VARCHAR(20),
  sec_sal_3014d VARCHAR(20),
  doc_sal_3014d VARCHAR(20),
  tipo_dev_3014d VARCHAR(20),
  valor_3014d DECIMAL(18,8),
  PRIMARY KEY (compania_3014d, sec_ent_3014d, doc_ent_3014d, sec_sal_3014d, doc_sal_3014d, tipo_dev_3014d)
);

CREATE TABLE reg3014e (
  compania_3014e VARCHAR(20),
  sec_ent_3014e VARCHAR(20),
  doc_ent_3014e VARCHAR(20),
  n_linea_e_3014e INT,
  sec_sal_3014e VARCHAR(20),
  doc_sal_3014e VARCHAR(20),
  n_linea_s_3014e INT,
  sec_ent_a_3014e VARCHAR(20),
  doc_ent_a_3014e VARCHAR(20),
  n_linea_ea_3014e INT,
  cant_art_3014e DECIMAL(18,8),
  PRIMARY KEY (compania_3014e, sec_ent_3014e, doc_ent_3014e, n_linea_e_3014e, sec_sal_3014e, doc_sal_3014e, n_linea_s_3014e)
);

CREATE TABLE reg3014f (
  compania_3014f VARCHAR(20),
  sec_ent_3014f VARCHAR(20),
  doc_ent_3014f VARCHAR(20),
  sec_cxc_3014f VARCHAR(20),
  doc_cxc_3014f VARCHAR(20),
  PRIMARY KEY (compania_3014f, sec_ent_3014f, doc_ent_3014f, sec_cxc_3014f, doc_cxc_3014f)
);

CREATE TABLE reg3014g (
  compania_3014g VARCHAR(20),
  sec_ent_3014g VARCHAR(20),
  doc_ent_3014g VARCHAR(20),
  n_linea_3014g INT,
  importe_dev_3014g DECIMAL(18,8),
  impuesto_dev_3014g DECIMAL(18,8),
  PRIMARY KEY (compania_3014g, sec_ent_3014g, doc_ent_3014g, n_linea_3014g)
);

CREATE TABLE reg3017 (
  compania_3017 VARCHAR(50),
  sec_ent_3017 VARCHAR(50),
  doc_ent_3017 VARCHAR(50),
  n_linea_3017 INT,
  articulo_3017 VARCHAR(50),
  almacen_3017 VARCHAR(50),
  t_unidad_3017 VARCHAR(50),
  cant_art_3017 DECIMAL(18,8),
  costo_real_m_3017 DECIMAL(18,8),
  fecha_v_3017 DATETIME,
  PRIMARY KEY (compania_3017, sec_ent_3017, doc_ent_3017, n_linea_3017)
);

CREATE TABLE reg3023 (
  compania_3023 VARCHAR(50),
  sec_sal_3023 VARCHAR(50),
  doc_sal_3023 VARCHAR(50),
  fecha_3023 DATETIME,
  tipo_doc_3023 VARCHAR(50),
  cliente_3023 VARCHAR(50),
  vendedor_3023 VARCHAR(50),
  municipio_3023 VARCHAR(50),
  zona_3023 VARCHAR(50),
  empleado_3023 VARCHAR(50),
  moneda_3023 VARCHAR(50),
  tasa_3023 DECIMAL(18,8),
  auto_cxc_3023 VARCHAR(50),
  contado_3023 VARCHAR(50),
  che_npieza_3023 VARCHAR(50),
  salida_3023 VARCHAR(50),
  para_despacho_3023 VARCHAR(50),
  statu_3023 VARCHAR(50),
  paga_al_ven_3023 VARCHAR(50),
  audito_3023 VARCHAR(50),
  traspaso_3023 VARCHAR(50),
  apli_impuesto_3023 VARCHAR(50),
  t_precio_3023 VARCHAR(50),
  espera_despacho_3023 VARCHAR(50),
  doc_ord_3023 VARCHAR(50),
  sec_ped_3023 VARCHAR(50),
  doc_ped_3023 VARCHAR(50),
  sec_cot_3023 VARCHAR(50),
  doc_cot_3023 VARCHAR(50),
  sec_con_3023 VARCHAR(50),
  doc_con_3023 VARCHAR(50),
  dia_vence_3023 INT,
  descuento_3023 DECIMAL(18,8),
  impuesto_3023 DECIMAL(18,8),
  valor_3023 DECIMAL(18,8),
  abono_3023 DECIMAL(18,8),
  valor_re_3023 DECIMAL(18,8),
  valor_cxc_3023 DECIMAL(18,8),
  cant_art_3023 DECIMAL(18,8),
  com_fis_3023 VARCHAR(50),
  rnc_3023 VARCHAR(50),
  creado_por_3023 VARCHAR(50),
  fecha_cre_3023 DATETIME,
  modifi_por_3023 VARCHAR(50),
  fecha_mod_3023 DATETIME,
  PRIMARY KEY (compania_3023, sec_sal_3023, doc_sal_3023)
);

CREATE TABLE reg3023a (
  compania_3023a VARCHAR(50),
  sec_sal_3023a VARCHAR(50),
  doc_sal_3023a VARCHAR(50),
  n_linea_3023a INT,
  articulo_3023a VARCHAR(50),
  almacen_3023a VARCHAR(50),
  t_unidad_m_3023a VARCHAR(50),
  cant_art_3023a DECIMAL(18,8),
  precio_b_3023a DECIMAL(18,8),
  precio_vn_3023a DECIMAL(18,8),
  t_unidad_l_3023a VARCHAR(50),
  cant_art_l_3023a DECIMAL(18,8),
  precio_bl_3023a DECIMAL(18,8),
  precio_vnl_3023a DECIMAL(18,8),
  impuesto_3023a DECIMAL(18,8),
  importe_3023a DECIMAL(18,8),
  imp_inclu_precio_3023a VARCHAR(50),
  espera_despacho_3023a VARCHAR(50),
  comision_3023a DECIMAL(18,8),
  punto_3023a DECIMAL(18,8),
  cargo_adi_3023a DECIMAL(18,8),
  PRIMARY KEY (compania_3023a, sec_sal_3023a, doc_sal_3023a, n_linea_3023a)
);

CREATE TABLE reg3023b (
  compania_3023b VARCHAR(50),
  sec_sal_3023b VARCHAR(50),
  doc_sal_3023b VARCHAR(50),
  n_linea_3023b INT,
  impuesto_3023b VARCHAR(50),
  moneda_3023b VARCHAR(50),
  tasa_3023b DECIMAL(18,8),
  valor_por_3023b VARCHAR(50),
  valor_3023b DECIMAL(18,8),
  PRIMARY KEY (compania_3023b, sec_sal_3023b, doc_sal_3023b, n_linea_3023b, impuesto_3023b)
);

CREATE TABLE reg3023c (
  compania_3023c VARCHAR(50),
  sec_sal_3023c VARCHAR(50),
  doc_sal_3023c VARCHAR(50),
  n_linea_3023c INT,
  descuento_p_3023c DECIMAL(18,8),
  descuento_v_3023c DECIMAL(18,8),
  PRIMARY KEY (compania_3023c, sec_sal_3023c, doc_sal_3023c, n_linea_3023c)
);

CREATE TABLE reg3023d (
  compania_3023d VARCHAR(50),
  sec_sal_3023d VARCHAR(50),
  doc_sal_3023d VARCHAR(50),
  n_linea_3023d INT,
  serial_art_3023d VARCHAR(50),
  modulo_3023d VARCHAR(50),
  PRIMARY KEY (compania_3023d, sec_sal_3023d, doc_sal_3023d, n_linea_3023d, serial_art_3023d)
);

CREATE TABLE reg3023g (
  compania_3023g VARCHAR(50),
  sec_sal_3023g VARCHAR(50),
  doc_sal_3023g VARCHAR(50),
  n_linea_3023g INT,
  descr_3023g VARCHAR(50),
  PRIMARY KEY (compania_3023g, sec_sal_3023g, doc_sal_3023g, n_linea_3023g)
);

CREATE TABLE reg3023h (
  compania_3023h VARCHAR(50),
  sec_sal_3023h VARCHAR(50),
  doc_sal_3023h VARCHAR(50),
  n_linea_3023h INT,
  comenta_3023h VARCHAR(50),
  PRIMARY KEY (compania_3023h, sec_sal_3023h, doc_sal_3023h, n_linea_3023h)
);

CREATE TABLE reg3023i (
  compania_3023i VARCHAR(50),
  sec_sal_3023i VARCHAR(50),
  doc_sal_3023i VARCHAR(50),
  cliente_3023i VARCHAR(50),
  t_puntos_3023i DECIMAL(18,8),
  PRIMARY KEY (compania_3023i, sec_sal_3023i, doc_sal_3023i, cliente_3023i)
);

CREATE TABLE reg3023k (
  compania_3023k VARCHAR(50),
  sec_sal_3023k VARCHAR(50),
  doc_sal_3023k VARCHAR(50),
  n_linea_3023k INT,
  tipo_doc_3023k VARCHAR(50),
  doc_num_3023k VARCHAR(50),
  valor_3023k DECIMAL(18,8),
  descr_3023k VARCHAR(50),
  fecha_3023k DATETIME,
  auditada_3023k VARCHAR(50),
  depositada_3023k VARCHAR(50),
  PRIMARY KEY (compania_3023k, sec_sal_3023k, doc_sal_3023k, n_linea_3023k)
);

CREATE TABLE reg3023ss (
  compania_3023ss VARCHAR(50),
  sec_sal_3023ss VARCHAR(50),
  doc_sal_3023ss VARCHAR(50),
  cliente_3023ss VARCHAR(50),
  n_linea_3023ss INT,
  PRIMARY KEY (compania_3023ss, sec_sal_3023ss, doc_sal_3023ss, n_linea_3023ss)
);

CREATE TABLE reg3024d (
  compania_3024d VARCHAR(50),
  sec_sal_3024d VARCHAR(50),
  doc_sal_3024d VARCHAR(50),
  sec_ent_3024d VARCHAR(50),
  doc_ent_3024d VARCHAR(50),
  tipo_dev_3024d VARCHAR(50),
  valor_3024d DECIMAL(18,8),
  PRIMARY KEY (compania_3024d, sec_sal_3024d, doc_sal_3024d, sec_ent_3024d, doc_ent_3024d, tipo_dev_3024d)
);

CREATE TABLE reg3024e (
  compania_3024e VARCHAR(50),
  sec_sal_3024e VARCHAR(50),
  doc_sal_3024e VARCHAR(50),
  n_linea_s_3024e INT,
  sec_ent_3024e VARCHAR(50),
  doc_ent_3024e VARCHAR(50),
  n_linea_e_3024e INT,
  cant_art_3024e DECIMAL(18,8),
  PRIMARY KEY (compania_3024e, sec_sal_3024e, doc_sal_3024e, n_linea_s_3024e, sec_ent_3024e, doc_ent_3024e, n_linea_e_3024e)
);

CREATE TABLE reg3024f (
  compania_3024f VARCHAR(50),
  sec_sal_3024f VARCHAR(50),
  doc_sal_3024f VARCHAR(50),
  proveedor_3024f VARCHAR(50),
  sec_cxp_3024f VARCHAR(50),
  doc_cxp_3024f VARCHAR(50),
  PRIMARY KEY (compania_3024f, sec_sal_3024f, doc_sal_3024f, proveedor_3024f, sec_cxp_3024f, doc_cxp_3024f)
);

CREATE TABLE reg3024g (
  compania_3024g VARCHAR(50),
  sec_sal_3024g VARCHAR(50),
  doc_sal_3024g VARCHAR(50),
  n_linea_3024g INT,
  importe_dev_3024g DECIMAL(18,8),
  impuesto_dev_3024g DECIMAL(18,8),
  PRIMARY KEY (compania_3024g, sec_sal_3024g, doc_sal_3024g, n_linea_3024g)
);

CREATE TABLE reg3024h (
  compania_3024h VARCHAR(50),
  sec_sal_3024h VARCHAR(50),
  doc_sal_3024h VARCHAR(50)
);

CREATE TABLE reg3024x (
  compania_3024x VARCHAR(50),
  sec_sal_3024x VARCHAR(50),
  doc_sal_3024x VARCHAR(50),
  firma_3024x LONGBLOB,
  PRIMARY KEY (compania_3024x, sec_sal_3024x, doc_sal_3024x)
);

CREATE TABLE reg3024z (
  compania_3024z VARCHAR(50),
  sec_sal_3024z VARCHAR(50),
  doc_sal_3024z VARCHAR(50),
  foto_3024z LONGBLOB,
  PRIMARY KEY (compania_3024z, sec_sal_3024z, doc_sal_3024z)
);

CREATE TABLE reg3097 (
  compania_3097 VARCHAR(50),
  sec_pri_3097 VARCHAR(50),
  descr_3097 VARCHAR(50),
  statu_3097 VARCHAR(50),
  creado_por_3097 VARCHAR(50),
  fecha_cre_3097 DATETIME,
  modifi_por_3097 VARCHAR(50),
  fecha_mod_3097 DATETIME,
  PRIMARY KEY (compania_3097, sec_pri_3097)
);

CREATE TABLE reg3097a (
  compania_3097a VARCHAR(50),
  sec_pri_3097a VARCHAR(50),
  sec_sec_3097a VARCHAR(50),
  cantidad_3097a INT,
  valor_ini_3097a DECIMAL(18,8),
  valor_fin_3097a DECIMAL(18,8),
  numero_3097a INT,
  PRIMARY KEY (compania_3097a, sec_pri_3097a, sec_sec_3097a)
);

CREATE TABLE reg3201 (
  compania_3201 VARCHAR(20),
  sec_cot_3201 VARCHAR(20),
  doc_cot_3201 VARCHAR(20),
  fecha_3201 DATETIME,
  tipo_doc_3201 VARCHAR(20),
  cliente_3201 VARCHAR(20),
  vendedor_3201 VARCHAR(20),
  municipio_3201 VARCHAR(20),
  zona_3201 VARCHAR(20),
  empleado_3201 VARCHAR(20),
  moneda_3201 VARCHAR(20),
  tasa_3201 DECIMAL(13,8),
  auto_cxc_3201 VARCHAR(20),
  contado_3201 VARCHAR(20),
  che_npieza_3201 VARCHAR(20),
  salida_3201 VARCHAR(20),
  para_despacho_3201 VARCHAR(20),
  statu_3201 VARCHAR(20),
  paga_al_ven_3201 VARCHAR(20),
  audito_3201 VARCHAR(20),
  traspaso_3201 VARCHAR(20),
  apli_impuesto_3201 VARCHAR(20),
  t_precio_3201 VARCHAR(20),
  espera_despacho_3201 VARCHAR(20),
  dia_vence_3201 INT,
  descuento_3201 DECIMAL(18,8),
  impuesto_3201 DECIMAL(18,8),
  valor_3201 DECIMAL(18,8),
  abono_3201 DECIMAL(18,8),
  valor_re_3201 DECIMAL(18,8),
  valor_cxc_3201 DECIMAL(18,8),
  cant_art_3201 DECIMAL(18,8),
  creado_por_3201 VARCHAR(31),
  fecha_cre_3201 DATETIME,
  modifi_por_3201 VARCHAR(31),
  fecha_mod_3201 DATETIME,
  PRIMARY KEY (compania_3201, sec_cot_3201, doc_cot_3201)
);

CREATE TABLE reg3201a (
  compania_3201a VARCHAR(20),
  sec_cot_3201a VARCHAR(20),
  doc_cot_3201a VARCHAR(20),
  n_linea_3201a INT,
  articulo_3201a VARCHAR(20),
  almacen_3201a VARCHAR(20),
  t_unidad_m_3201a VARCHAR(20),
  cant_art_3201a DECIMAL(18,8),
  precio_b_3201a DECIMAL(18,8),
  precio_vn_3201a DECIMAL(18,8),
  t_unidad_l_3201a VARCHAR(20),
  cant_art_l_3201a DECIMAL(18,8),
  precio_bl_3201a DECIMAL(18,8),
  precio_vnl_3201a DECIMAL(18,8),
  impuesto_3201a DECIMAL(18,8),
  importe_3201a DECIMAL(18,8),
  imp_inclu_precio_3201a VARCHAR(20),
  espera_despacho_3201a VARCHAR(20),
  cargo_adi_3201a DECIMAL(18,8),
  PRIMARY KEY (compania_3201a, sec_cot_3201a, doc_cot_3201a, n_linea_3201a)
);

CREATE TABLE reg3201b (
  compania_3201b VARCHAR(20),
  sec_cot_3201b VARCHAR(20),
  doc_cot_3201b VARCHAR(20),
  n_linea_3201b INT,
  impuesto_3201b VARCHAR(20),
  moneda_3201b VARCHAR(20),
  tasa_3201b DECIMAL(18,8),
  valor_por_3201b VARCHAR(20),
  valor_3201b DECIMAL(18,8),
  PRIMARY KEY (compania_3201b, sec_cot_3201b, doc_cot_3201b, n_linea_3201b)
);

CREATE TABLE reg3201c (
  compania_3201c VARCHAR(20),
  sec_cot_3201c VARCHAR(20),
  doc_cot_3201c VARCHAR(20),
  n_linea_3201c INT,
  descuento_p_3201c DECIMAL(13,8),
  descuento_v_3201c DECIMAL(23,8),
  PRIMARY KEY (compania_3201c, sec_cot_3201c, doc_cot_3201c, n_linea_3201c)
);

CREATE TABLE reg3201g (
  compania_3201g VARCHAR(20),
  sec_cot_3201g VARCHAR(20),
  doc_cot_3201g VARCHAR(20),
  n_linea_3201g INT,
  descr_3201g VARCHAR(30),
  PRIMARY KEY (compania_3201g, sec_cot_3201g, doc_cot_3201g, n_linea_3201g)
);

CREATE TABLE reg3201h (
  compania_3201h VARCHAR(20),
  sec_cot_3201h VARCHAR(20),
  doc_cot_3201h VARCHAR(20),
  n_linea_3201h INT,
  comenta_3201h VARCHAR(100),
  PRIMARY KEY (compania_3201h, sec_cot_3201h, doc_cot_3201h, n_linea_3201h)
);

CREATE TABLE reg3201p (
  compania_3201p VARCHAR(20),
  sec_cot_3201p VARCHAR(20),
  doc_cot_3201p VARCHAR(20),
  n_linea_3201p INT,
  cargo_adi_1_3201p DECIMAL(18,8),
  cargo_adi_2_3201p DECIMAL(18,8),
  cargo_adi_3_3201p DECIMAL(18,8),
  PRIMARY KEY (compania_3201p, sec_cot_3201p, doc_cot_3201p, n_linea_3201p)
);

CREATE TABLE reg3203 (
  compania_3203 VARCHAR(20),
  sec_ped_3203 VARCHAR(20),
  doc_ped_3203 VARCHAR(20),
  fecha_3203 DATETIME,
  tipo_doc_3203 VARCHAR(20),
  cliente_3203 VARCHAR(20),
  vendedor_3203 VARCHAR(20),
  municipio_3203 VARCHAR(20),
  zona_3203 VARCHAR(20),
  empleado_3203 VARCHAR(20),
  moneda_3203 VARCHAR(20),
  tasa_3203 DECIMAL(13,8),
  auto_cxc_3203 VARCHAR(20),
  contado_3203 VARCHAR(20),
  che_npieza_3203 VARCHAR(20),
  salida_3203 VARCHAR(20),
  para_despacho_3203 VARCHAR(20),
  statu_3203 VARCHAR(20),
  paga_al_ven_3203 VARCHAR(20),
  audito_3203 VARCHAR(20),
  traspaso_3203 VARCHAR(20),
  apli_impuesto_3203 VARCHAR(20),
  t_precio_3203 VARCHAR(20),
  espera_despacho_3203 VARCHAR(20),
  doc_ord_3203 VARCHAR(20),
  sec_cot_3203 VARCHAR(20),
  doc_cot_3203 VARCHAR(20),
  dia_vence_3203 INT,
  descuento_3203 DECIMAL(18,8),
  impuesto_3203 DECIMAL(18,8),
  valor_3203 DECIMAL(18,8),
  abono_3203 DECIMAL(18,8),
  valor_re_3203 DECIMAL(18,8),
  valor_cxc_3203 DECIMAL(18,8),
  cant_art_3203 DECIMAL(18,8),
  creado_por_3203 VARCHAR(31),
  fecha_cre_3203 DATETIME,
  modifi_por_3203 VARCHAR(31),
  fecha_mod_3203 DATETIME,
  PRIMARY KEY (compania_3203, sec_ped_3203, doc_ped_3203)
);

CREATE TABLE reg3203a (
  compania_3203a VARCHAR(20),
  sec_ped_3203a VARCHAR(20),
  doc_ped_3203a VARCHAR(20),
  n_linea_3203a INT,
  articulo_3203a VARCHAR(20),
  almacen_3203a VARCHAR(20),
  t_unidad_m_3203a VARCHAR(20),
  cant_art_3203a DECIMAL(18,8),
  precio_b_3203a DECIMAL(18,8),
  precio_vn_3203a DECIMAL(18,8),
  t_unidad_l_3203a VARCHAR(20),
  cant_art_l_3203a DECIMAL(18,8),
  precio_bl_3203a DECIMAL(18,8),
  precio_vnl_3203a DECIMAL(18,8),
  impuesto_3203a DECIMAL(18,8),
  importe_3203a DECIMAL(18,8),
  imp_inclu_precio_3203a VARCHAR(20),
  espera_despacho_3203a VARCHAR(20),
  cargo_adi_3203a DECIMAL(18,8),
  PRIMARY KEY (compania_3203a, sec_ped_3203a, doc_ped_3203a, n_linea_3203a)
);

CREATE TABLE reg3203b (
  compania_3203b VARCHAR(20),
  sec_ped_3203b VARCHAR(20),
  doc_ped_3203b VARCHAR(20),
  n_linea_3203b INT,
  impuesto_3203b VARCHAR(20),
  moneda_3203b VARCHAR(20),
  tasa_3203b DECIMAL(18,8),
  valor_por_3203b VARCHAR(20),
  valor_3203b DECIMAL(18,8),
  PRIMARY KEY (compania_3203b, sec_ped_3203b, doc_ped_3203b, n_linea_3203b)
);

CREATE TABLE reg3203c (
  compania_3203c VARCHAR(20),
  sec_ped_3203c VARCHAR(20),
  doc_ped_3203c VARCHAR(20),
  n_linea_3203c INT,
  descuento_p_3203c DECIMAL(13,8),
  descuento_v_3203c DECIMAL(23,8),
  PRIMARY KEY (compania_3203c, sec_ped_3203c, doc_ped_3203c, n_linea_3203c)
);

CREATE TABLE reg3203g (
  compania_3203g VARCHAR(20),
  sec_ped_3203g VARCHAR(20),
  doc_ped_3203g VARCHAR(20),
  n_linea_3203g INT,
  descr_3203g VARCHAR(30),
  PRIMARY KEY (compania_3203g, sec_ped_3203g, doc_ped_3203g, n_linea_3203g)
);

CREATE TABLE reg3203h (
  compania_3203h VARCHAR(20),
  sec_ped_3203h VARCHAR(20),
  doc_ped_3203h VARCHAR(20),
  n_linea_3203h INT,
  comenta_3203h VARCHAR(100),
  PRIMARY KEY (compania_3203h, sec_ped_3203h, doc_ped_3203h, n_linea_3203h)
);

CREATE TABLE reg3203k (
  compania_3203k VARCHAR(20),
  sec_ped_3203k VARCHAR(20),
  doc_ped_3203k VARCHAR(20),
  n_linea_3203k INT,
  tipo_doc_3203k VARCHAR(20),
  doc_num_3203k VARCHAR(21),
  valor_3203k DECIMAL(18,8),
  descr_3203k VARCHAR(60),
  fecha_3203k DATETIME,
  auditada_3203k VARCHAR(20),
  depositada_3203k VARCHAR(20),
  PRIMARY KEY (compania_3203k, sec_ped_3203k, doc_ped_3203k, n_linea_3203k)
);

CREATE TABLE reg3203kc (
  compania_3203kc VARCHAR(20),
  sec_ped_3203kc VARCHAR(20),
  doc_ped_3203kc VARCHAR(20),
  n_linea_3203kc INT,
  tipo_doc_3203kc VARCHAR(20),
  valor_comi_3203kc DECIMAL(18,8),
  PRIMARY KEY (compania_3203kc, sec_ped_3203kc, doc_ped_3203kc, n_linea_3203kc)
);

CREATE TABLE reg3203p (
  compania_3203p VARCHAR(20),
  sec_ped_3203p VARCHAR(20),
  doc_ped_3203p VARCHAR(20),
  n_linea_3203p INT,
  cargo_adi_1_3203p DECIMAL(18,8),
  cargo_adi_2_3203p DECIMAL(18,8),
  cargo_adi_3_3203p DECIMAL(18,8),
  PRIMARY KEY (compania_3203p, sec_ped_3203p, doc_ped_3203p, n_linea_3203p)
);

CREATE TABLE reg3203ss (
  compania_3203ss VARCHAR(20),
  sec_ped_3203ss VARCHAR(20),
  doc_ped_3203ss VARCHAR(20),
  cliente_3203ss VARCHAR(20),
  n_linea_3203ss INT,
  PRIMARY KEY (compania_3203ss, sec_ped_3203ss, doc_ped_3203ss, n_linea_3203ss)
);

CREATE TABLE reg3204x (
  compania_3204x VARCHAR(20),
  sec_ped_3204x VARCHAR(20),
  doc_ped_3204x VARCHAR(20),
  firma_3204x LONGBLOB,
  PRIMARY KEY (compania_3204x, sec_ped_3204x, doc_ped_3204x)
);

-- Dispatches (DES) and deliveries (EM). reg3207x names sec_sal/doc_sal what E_reg3207x calls
-- sec_em/doc_em.
CREATE TABLE reg3207 (
  compania_3207 VARCHAR(20),
  sec_des_3207 VARCHAR(20),
  doc_des_3207 VARCHAR(20),
  fecha_3207 DATETIME,
  tipo_doc_3207 VARCHAR(20),
  vehiculo_3207 VARCHAR(20),
  chofer_3207 VARCHAR(20),
  empleado_3207 VARCHAR(20),
  statu_3207 VARCHAR(20),
  sec_sal_3207 VARCHAR(20),
  doc_sal_3207 VARCHAR(20),
  cant_art_3207 DECIMAL(18,8),
  creado_por_3207 VARCHAR(31),
  fecha_cre_3207 DATETIME,
  modifi_por_3207 VARCHAR(31),
  fecha_mod_3207 DATETIME,
  PRIMARY KEY (compania_3207, sec_des_3207, doc_des_3207)
);

CREATE TABLE reg3207a (
  compania_3207a VARCHAR(20),
  sec_des_3207a VARCHAR(20),
  doc_des_3207a VARCHAR(20),
  n_linea_3207a INT,
  articulo_3207a VARCHAR(20),
  almacen_3207a VARCHAR(20),
  cant_art_l_3207a DECIMAL(18,8),
  entrega_mercancia_3207a VARCHAR(20),
  PRIMARY KEY (compania_3207a, sec_des_3207a, doc_des_3207a, n_linea_3207a)
);

CREATE TABLE reg3207x (
  compania_3207x VARCHAR(20),
  sec_sal_3207x VARCHAR(20),
  doc_sal_3207x VARCHAR(20),
  firma_3207x LONGBLOB,
  PRIMARY KEY (compania_3207x, sec_sal_3207x, doc_sal_3207x)
);

CREATE TABLE reg3207h (
  compania_3207h VARCHAR(20),
  sec_des_3207h VARCHAR(20),
  doc_des_3207h VARCHAR(20),
  n_linea_3207h INT,
  comenta_3207h VARCHAR(100),
  PRIMARY KEY (compania_3207h, sec_des_3207h, doc_des_3207h, n_linea_3207h)
);

CREATE TABLE reg3211 (
  compania_3211 VARCHAR(20),
  sec_em_3211 VARCHAR(20),
  doc_em_3211 VARCHAR(20),
  sec_des_3211 VARCHAR(20),
  doc_des_3211 VARCHAR(20),
  fecha_3211 DATETIME,
  salida_3211 VARCHAR(20),
  statu_3211 VARCHAR(20),
  cant_art_3211 DECIMAL(18,8),
  creado_por_3211 VARCHAR(31),
  fecha_cre_3211 DATETIME,
  modifi_por_3211 VARCHAR(31),
  fecha_mod_3211 DATETIME,
  PRIMARY KEY (compania_3211, sec_em_3211, doc_em_3211)
);

CREATE TABLE reg3211a (
  compania_3211a VARCHAR(20),
  sec_em_3211a VARCHAR(20),
  doc_em_3211a VARCHAR(20),
  n_linea_3211a INT,
  articulo_3211a VARCHAR(20),
  cant_art_l_3211a DECIMAL(18,8),
  PRIMARY KEY (compania_3211a, sec_em_3211a, doc_em_3211a, n_linea_3211a)
);

CREATE TABLE reg3211h (
  compania_3211h VARCHAR(20),
  sec_em_3211h VARCHAR(20),
  doc_em_3211h VARCHAR(20),
  n_linea_3211h INT,
  comenta_3211h VARCHAR(100),
  PRIMARY KEY (compania_3211h, sec_em_3211h, doc_em_3211h, n_linea_3211h)
);

CREATE TABLE reg3211x (
  compania_3211x VARCHAR(20),
  sec_em_3211x VARCHAR(20),
  doc_em_3211x VARCHAR(20),
  firma_3211x LONGBLOB,
  PRIMARY KEY (compania_3211x, sec_em_3211x, doc_em_3211x)
);

CREATE TABLE reg4001 (
  compania_4001 VARCHAR(50),
  proveedor_4001 VARCHAR(50),
  nombre_4001 VARCHAR(50),
  razon_social_4001 VARCHAR(50),
  encargado_4001 VARCHAR(50),
  direc_4001 VARCHAR(50),
  tipo_4001 VARCHAR(50),
  categoria_4001 VARCHAR(50),
  grupo_4001 VARCHAR(50),
  pais_4001 VARCHAR(50),
  provincia_4001 VARCHAR(50),
  municipio_4001 VARCHAR(50),
  seccion_4001 VARCHAR(50),
  paraje_4001 VARCHAR(50),
  zona_4001 VARCHAR(50),
  ruta_4001 VARCHAR(50),
  vendedor_4001 VARCHAR(50),
  autorizo_4001 VARCHAR(50),
  investigo_4001 VARCHAR(50),
  fecha_4001 DATETIME,
  fecha_sal_4001 DATETIME,
  solicitud_4001 VARCHAR(50),
  cedula_4001 VARCHAR(50),
  rnc_4001 VARCHAR(50),
  telefono_4001 VARCHAR(50),
  lim_cre_4001 DECIMAL(18,8),
  descuento_4001 DECIMAL(18,8),
  dia_entrega_4001 INT,
  dia_vence_fac_4001 INT,
  fecha_naci_4001 DATETIME,
  esta_civil_4001 VARCHAR(50),
  sexo_4001 VARCHAR(50),
  statu_4001 VARCHAR(50),
  if_nomina_4001 VARCHAR(50),
  aplica_impuesto_4001 VARCHAR(50),
  precio_default_4001 VARCHAR(50),
  fax_4001 VARCHAR(50),
  email_4001 VARCHAR(50),
  comentario_4001 VARCHAR(50),
  semana_4001 VARCHAR(50),
  dia_visita_4001 VARCHAR(50),
  orden_visita_4001 VARCHAR(50),
  latitud_4001 VARCHAR(50),
  longitud_4001 VARCHAR(50),
  altitud_4001 VARCHAR(50),
  cod_banco_4001 VARCHAR(50),
  tar_cobro_bco_4001 VARCHAR(50),
  cuenta_bco_4001 VARCHAR(50),
  t_cta_banco_4001 VARCHAR(50),
  creado_por_4001 VARCHAR(50),
  fecha_cre_4001 DATETIME,
  modifi_por_4001 VARCHAR(50),
  fecha_mod_4001 DATETIME,
  PRIMARY KEY (compania_4001, proveedor_4001)
);
