-- Stand-in of the host ERP (stubs/ERP), platform part: the attachments table, the company
-- fields the context getters read, and getdate(), the SQL Server built-in the attachment SQL calls.
CREATE TABLE IF NOT EXISTS Anexos (ID varchar(40) PRIMARY KEY, Tabela varchar(10), Chave varchar(50), FicheiroOrig varchar(255),
  Descricao varchar(255), Data timestamp, Utilizador varchar(20), Idioma int, Web int, Tipo varchar(10));
ALTER TABLE Empresas ADD COLUMN IF NOT EXISTS IDLocalidadeCod varchar(10), ADD COLUMN IF NOT EXISTS ICNaturezaJuridicaCod varchar(10),
  ADD COLUMN IF NOT EXISTS ICOutrasActividades varchar(50), ADD COLUMN IF NOT EXISTS OIAssociacaoPatronal varchar(50),
  ADD COLUMN IF NOT EXISTS OIAssociacaoPatronalCod varchar(10);
CREATE OR REPLACE FUNCTION getdate() RETURNS timestamp AS 'SELECT localtimestamp' LANGUAGE sql;
