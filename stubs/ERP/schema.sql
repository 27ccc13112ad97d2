-- Stand-in of the host ERP (stubs/ERP): the tables of a company database that the jobs read,
-- only the columns they read. The same file serves the company list database (Empresas).
CREATE TABLE Empresas (Codigo varchar(15) PRIMARY KEY, IDNome varchar(100), IDLocalidade varchar(50));
CREATE TABLE Cambios (Moeda varchar(3), Data timestamp, Cambio float);
CREATE TABLE Diarios (Diario varchar(5) PRIMARY KEY, Descricao varchar(50));
