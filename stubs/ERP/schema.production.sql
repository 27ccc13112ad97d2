-- Stand-in of the host ERP (stubs/ERP): the production (GPR) and entity tables that the
-- production order, work-part and entity lookups read, only the columns they read; and the SQL
-- Server built-ins their statements call that PostgreSQL can define (getdate() is in
-- schema.platform.sql).
CREATE OR REPLACE FUNCTION Year(d timestamp) RETURNS integer AS 'SELECT CAST(EXTRACT(YEAR FROM d) AS integer)' LANGUAGE sql;
CREATE OR REPLACE FUNCTION IsNull(v double precision, d double precision) RETURNS double precision AS 'SELECT COALESCE(v, d)' LANGUAGE sql;
CREATE OR REPLACE FUNCTION IsNull(v text, d integer) RETURNS text AS 'SELECT COALESCE(v, CAST(d AS text))' LANGUAGE sql;
CREATE TABLE IF NOT EXISTS Clientes (Cliente varchar(12) PRIMARY KEY, Nome varchar(100), NumViasDoc smallint, ModoPag varchar(5));
CREATE TABLE IF NOT EXISTS Fornecedores (Fornecedor varchar(12) PRIMARY KEY, Nome varchar(100), NumViasDoc smallint, ModoPag varchar(5));
CREATE TABLE IF NOT EXISTS OutrosTerceiros (Terceiro varchar(12), TipoEntidade varchar(1), Nome varchar(100), NumViasDoc smallint, ModoPag varchar(5), PRIMARY KEY (Terceiro, TipoEntidade));
CREATE TABLE IF NOT EXISTS Artigo (Artigo varchar(48) PRIMARY KEY, Descricao varchar(100), TratamentoDim smallint DEFAULT 0, PCPadrao float, PCMedio float, ArmazemSugestao varchar(5), UnidadeBase varchar(5));
CREATE TABLE IF NOT EXISTS GPR_OrdemFabrico (IdOrdemFabrico integer PRIMARY KEY, OrdemFabrico varchar(20) UNIQUE, Artigo varchar(48), QtOrdemFabrico float, Confirmada smallint DEFAULT 1);
CREATE TABLE IF NOT EXISTS GPR_CentrosTrabalho (IdCentroTrabalho integer PRIMARY KEY, CentroTrabalho varchar(20), CustoHoraMaquinaCalculado float, CustoHoraOperadorCalculado float);
CREATE TABLE IF NOT EXISTS GPR_ArtigoOperacoes (IDOperacao integer PRIMARY KEY, Artigo varchar(48), Alternativa varchar(10), Operacao smallint, OperacaoProducao varchar(20), Descricao varchar(100),
  IdCentroTrabalho integer, FatorOcupacao float, CoeficienteSobreposicao float, TempoOperacao float, TempoOperacaoPor float, TempoMaquina float, TempoOperador float, UnidadeTempo varchar(5));
CREATE TABLE IF NOT EXISTS GPR_ArtigoCentrosTrabalho (IDOperacao integer, IdCentroTrabalho integer);
CREATE TABLE IF NOT EXISTS GPR_ArtigoComponentes (IDOperacao integer, Artigo varchar(48), Componente varchar(48), Consumo float, ConsumoPor float, Desperdicio float);
CREATE TABLE IF NOT EXISTS GPR_OrdemFabricoOperacoes (IdOrdemFabricoOperacao integer PRIMARY KEY, IdOrdemFabrico integer, Operacao varchar(10), IdCentroTrabalho integer,
  TempoMaquinaPrevisto float, TempoOperadorPrevisto float);
CREATE TABLE IF NOT EXISTS GPR_OrdemFabricoArtigos (IdOrdemFabrico integer, Artigo varchar(48), QtOF float, QtFab float);
