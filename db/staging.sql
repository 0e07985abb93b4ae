-- Staging database that the ERP integration reads (MyConnectionString_02), here on MariaDB.
CREATE DATABASE IF NOT EXISTS CALVETIA_PDA_IntermediateDb CHARACTER SET latin1;
USE CALVETIA_PDA_IntermediateDb;
