-- Stand-in of the host ERP (stubs/ERP), accounting tables: only the columns the
-- accounting, VAT settlement and year-opening jobs read. Flags are boolean (SQL Server bit).
CREATE TABLE IF NOT EXISTS DocumentosCBL (Documento varchar(5) PRIMARY KEY, Recapitulativos boolean DEFAULT false, RecolhaTerc int DEFAULT 0,
  TipoDocIMO int DEFAULT 0, TipoCalculoFluxo int DEFAULT 0, Retencao boolean DEFAULT false);
CREATE TABLE IF NOT EXISTS Moedas (Moeda varchar(3) PRIMARY KEY, DecArredonda int);
CREATE TABLE IF NOT EXISTS PlanoContas (Ano int, Conta varchar(20), ClasseIVA varchar(5), ClasseSelo varchar(5), ItemTesouraria varchar(10),
  TipoEntidade varchar(1), Entidade varchar(12), PodeAlterarEntidade boolean DEFAULT true, Natureza varchar(1), Retencao boolean DEFAULT false);
CREATE TABLE IF NOT EXISTS V_Entidades (TipoEntidade varchar(1), Entidade varchar(12), NomeFiscal varchar(100), Pais varchar(2), NumContrib varchar(20));
CREATE TABLE IF NOT EXISTS PlanoIVA (Ano int, IVA varchar(5), TaxaIVA float, ContaIVA varchar(20), PercNDedutivel float DEFAULT 0,
  ReflexaoClasseIva varchar(5), TipoOperacao int DEFAULT 0, RecolhaTerc boolean DEFAULT false);
CREATE TABLE IF NOT EXISTS PrefixosRecapitulativos (Ano int, TipoEntidade varchar(1), Prefixo varchar(20));
CREATE TABLE IF NOT EXISTS ExerciciosCBL (Ano int PRIMARY KEY, CTBFluxos boolean DEFAULT false, CTBAnalitica boolean DEFAULT false,
  CTBFuncoes boolean DEFAULT false, CTBCustos boolean DEFAULT false, TrataRetencao boolean DEFAULT false, TrataTesouraria boolean DEFAULT false,
  PrefixoContasFluxo varchar(20), ContaRecap01 varchar(20), ContaRecap02 varchar(20), ContaRecap03 varchar(20), ContaRecap04 varchar(20), ContaRecap05 varchar(20));
CREATE TABLE IF NOT EXISTS DocumentosCblFluxos (Documento varchar(5), Linha int, Fluxo varchar(20));
CREATE TABLE IF NOT EXISTS CabecMovCBL (ID varchar(40) PRIMARY KEY, TipoLancamento varchar(3), Ano int, Diario varchar(5), NumDiario int,
  Documento varchar(5), Serie varchar(5), NumDoc int, Descricao varchar(60));
CREATE TABLE IF NOT EXISTS Movimentos (Id varchar(40) PRIMARY KEY, IdCabec varchar(40));
CREATE TABLE IF NOT EXISTS Operacoes (Modulo varchar(3), Operacao varchar(20), Descricao varchar(50), OrdemExecucao int);
-- SQL Server's + on text (HelpersCBL.3.cs's PrefixosRecapitulativos query), defined once.
CREATE OR REPLACE FUNCTION sqlserver_text_concat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
DO 'BEGIN IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = ''+'' AND oprleft = ''text''::regtype AND oprright = ''text''::regtype) THEN
  CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = sqlserver_text_concat); END IF; END';
